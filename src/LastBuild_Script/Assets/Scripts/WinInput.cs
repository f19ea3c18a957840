using UnityEngine;

namespace WindowsInput
{
	// 윈도우 빌드용 키 입력 창구 (GamePopupManager.PopupManagerKeyCode)
	public static class WinInput
	{
		public static bool GetKeyDown(KeyCode _key)
		{
			return Input.GetKeyDown(_key);
		}
	}
}
