/*
 * Adds a Unity conversion to JVector3, reading each component through GetFloat.
 */
namespace SyncClient
{
	public partial class JVector3
	{
		public UnityEngine.Vector3 GetUVector3()
		{
			return new UnityEngine.Vector3(X.GetFloat(), Y.GetFloat(), Z.GetFloat());
		}
	}
}
