using UnityEngine;
using UnityEngine.SceneManagement;
using SyncClient;

#pragma warning disable 1591 // XML 주석이 없는 public 멤버
#pragma warning disable 156
#pragma warning disable 109
#pragma warning disable 1998

namespace SyncS2C
{
}
#pragma warning restore 1591
