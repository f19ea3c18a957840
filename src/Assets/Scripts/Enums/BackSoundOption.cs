// 배경음 옵션 (SystemData.BGM). SoundManager.BGMOnOff 는 한번재생을 None 으로 본다
public enum BackSoundOption
{
	Once = 0,
	None = 0,
	Loop = 1,
	Off = 2
}
