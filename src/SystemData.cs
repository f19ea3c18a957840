/*
 * Holds the settings screen's choices as one serializable struct: each option is a byte cast from
 * its option enum, and the camera view is four floats. Reset writes a default into every field. A
 * new struct value holds 0 in every field until Reset is called.
 */
using System;

//설정창 저장 데이터 (Data1.bin, GameData.writeStringToFile / readStringFromFile)
[Serializable]
public struct SystemData
{
	public byte Language;			// LanguageOption
	public byte Detail;				// DetailDistanceOption
	public byte Shadow;				// ShadowOption
	public byte Water;				// WaterOption
	public byte Fps;				// FrameOption
	/// <summary>
	/// BackSoundOption's Once and None are both 0, so a stored 0 reads as either of them.
	/// </summary>
	public byte BGM;				// BackSoundOption
	public byte Effect;				// EffectSoundOption
	public byte Vibration;			// VibrationOption
	public byte Part;				// PartOption
	public byte Pvp;				// PvpOption
	public byte Invite;				// InviteOption
	public byte Couple;				// CoupleOption
	public byte Battle;				// BattleOption
	public byte Mode;				// OptionMode
	public byte ItemSortType;		// InventorySortType
	public byte TODspeed;			// TODspeed
	public byte Sight;				// SightOption
	public byte EffectQuality;		// EffectQuality
	public byte QuestGuideLine;		// QuestGuideLineOption
	public byte MiniMapType;		// MiniMapOpenType
	public byte CameraFixFreeType;	// CameraFixFree
	public byte SubjugationPush;	// SubjugationPush
	public byte GamePush;			// GamePush
	public byte Trade;				// TradeOption
	public byte ServiceAgreement;	// ServiceAgreement
	public byte AutoPotion;			// AutoPotion
	public byte BlockTradeQuality;
	public byte BlockTradeTier;
	public byte BlockTradeAgingSep;

	// 카메라
	public float CameraZoomValue;
	public float CameraDistance;
	public float CameraAngleVertical;
	public float CameraAngleHorizontal;

	// 기본값 (OptionManager 의 초기값)
	public void Reset()
	{
		Language = (byte)LanguageOption.Korean;
		Detail = (byte)DetailDistanceOption.Short;
		Shadow = (byte)ShadowOption.Low;
		Water = (byte)WaterOption.High;
		Fps = (byte)FrameOption.High;
		BGM = (byte)BackSoundOption.Once;
		Effect = (byte)EffectSoundOption.On;
		Vibration = (byte)VibrationOption.On;
		Part = (byte)PartOption.On;
		Pvp = (byte)PvpOption.On;
		Invite = (byte)InviteOption.On;
		Couple = (byte)CoupleOption.On;
		// The BattleOption enum has no named members, so the default is written as a raw 0.
		Battle = 0;
		Mode = (byte)OptionMode.None;
		ItemSortType = 0;
		// Inside this struct, the fields TODspeed, EffectQuality, SubjugationPush, GamePush,
		// ServiceAgreement and AutoPotion hide the enum types with the same names, so global:: is
		// needed to reach those types.
		TODspeed = (byte)global::TODspeed.Stop;
		Sight = (byte)SightOption.High;
		EffectQuality = (byte)global::EffectQuality.Low;
		QuestGuideLine = (byte)QuestGuideLineOption.On;
		MiniMapType = (byte)MiniMapOpenType.Middle;
		CameraFixFreeType = (byte)CameraFixFree.Fix;
		SubjugationPush = (byte)global::SubjugationPush.On;
		GamePush = (byte)global::GamePush.On;
		Trade = (byte)TradeOption.On;
		ServiceAgreement = (byte)global::ServiceAgreement.On;
		AutoPotion = (byte)global::AutoPotion.Off;
		BlockTradeQuality = 0;
		BlockTradeTier = 0;
		BlockTradeAgingSep = 0;

		// 캐릭터 뒤 위쪽 30도, 중간 거리 (CmeraController: m_Distance = Lerp(1.5, 20, m_ZoomValue))
		CameraZoomValue = 0.5f;
		// 10.75 is 1.5 + (20 - 1.5) × 0.5, which is the distance the zoom value 0.5 gives. Keep
		// the two values in step when changing either one.
		CameraDistance = 10.75f;
		CameraAngleVertical = 30f;
		CameraAngleHorizontal = 270f;
	}
}
