// 글자 크기 종류
public enum TextLabelEnum
{
	Size_Damage = 0,
	Size_Stance = 1,
	Size_Battle = 2
}
