// 카메라 시점 (SystemData.CameraFixFreeType)
public enum CameraFixFree
{
	Fix = 0,
	Free = 1,
	Free3D = Free		// CmeraController 의 이름 (OptionManager 의 Free)
}
