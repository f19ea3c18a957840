/*
 * Defines row types for data tables, plus plain effect records. The TableSetable subclasses each
 * fill their fields from one row of string columns in SetTable and expose their Index as the key
 * through GetKey. The DB_CCData, DB_Projectile, DB_VOTData and DB_SpellObjectData classes are
 * plain field holders with no parsing. A DB_VOTData or DB_SpellObjectData refers to crowd-control,
 * projectile and damage-over-time records through its Apply fields.
 */
using UnityEngine;

public class TableSetable {
	
	/// <summary>
	/// The base versions do nothing and return key 0. A row type has to override both methods to
	/// fill itself and to be found by its Index.
	/// </summary>
	public virtual void SetTable( string[] _data){}
	public virtual int GetKey(){return 0;}
}

public class DB_GameItemData : TableSetable {	//아이템 테이블
	public int Index;		//key
	public string name;
	public string comment;
	public string Ability;
	public int Class;
	public override void SetTable( string[] _data ) 
	{
		// Numeric columns use int.Parse, so a blank or non-numeric cell throws FormatException.
		Index = int.Parse(_data[0]);
		name = _data[1];
		comment = _data[2];
		Ability = _data[3];
		Class = int.Parse(_data[4]);
	}
	public override int GetKey() {return Index;}
}

public class DB_GamePropertyItemData : TableSetable {	//아이템 옵션 테이블
	public int Index;		//key
	
	public int ItemKind;
	public int MajorKind;
	public int MinorKind;
	public int CampIdx;
	public int RaceIdx;
	public int ClassIdx;
	public int InfoIdx;
	public int CostumeIdx;
	public int Quality;
	public int TierLevel; 
	
	public int CashMajorKind;
	public int CashMinorKind;
	public int MinusPriceKind;
	public int PlusPriceKind;
	public long BasisPrice;
	public long RubyPrice;
	public long RyugenPrice;
	public long Dollar;
	public int BonusCount;
	public long BonusPercent;
	public string CashItemCountInfo;

	public override void SetTable( string[] _data ) 
	{
		// Columns are read at scattered positions, and the ones in between are skipped. The
		// highest column read is 52, so each row needs at least 53 columns, or this throws
		// IndexOutOfRangeException.
		Index = int.Parse(_data[0]);
		ItemKind = int.Parse(_data[3]);
		MajorKind = int.Parse(_data[4]);
		MinorKind = int.Parse(_data[5]);
		CampIdx = int.Parse(_data[6]);
		RaceIdx = int.Parse(_data[7]);
		ClassIdx = int.Parse(_data[8]);
		InfoIdx = int.Parse(_data[15]);
		CostumeIdx = int.Parse(_data[16]);
		Quality = int.Parse(_data[17]);
		TierLevel = int.Parse(_data[18]);

		CashMajorKind = int.Parse(_data[22]);
		CashMinorKind = int.Parse(_data[23]);
		MinusPriceKind = int.Parse(_data[24]);
		PlusPriceKind = int.Parse(_data[25]);
		// Prices and the bonus percent are parsed as long, so these columns can hold values above
		// the int range.
		BasisPrice = long.Parse(_data[26]);
		RubyPrice = long.Parse(_data[27]);
		RyugenPrice = long.Parse(_data[28]);
		Dollar = long.Parse(_data[29]);
		BonusCount = int.Parse(_data[30]);
		BonusPercent = long.Parse(_data[31]);
		CashItemCountInfo = _data[52];
	}
	public override int GetKey() {return Index;}
}

public class DB_PurchaseProductID : TableSetable {	//인앱결제 상품
	public int Index;		//key
	public int ProductType;
	public string ProductID;
	public int Price;
	public string Info;
	public override void SetTable( string[] _data ) 
	{
		Index = int.Parse(_data[0]);
		ProductType = int.Parse(_data[1]);
		ProductID = _data[2];
		Price = int.Parse(_data[3]);
		Info = _data[4];
	}
	public override int GetKey() {return Index;}
}

public class DB_Equip_Bonus_Option : TableSetable {
	public int Index;		//key
	public int ClassKInd;
	public int StanceKind;
	public int MinorKind;
	public int OptionType1;
	public long OptionValue1;
	public int OptionType2;
	public long OptionValue2;
	public string Info;
	public override void SetTable( string[] _data ) 
	{
		Index = int.Parse(_data[0]);
		// Columns 1 and 5 are skipped, and Info comes from column 10, so a row needs at least 11
		// columns.
		ClassKInd = int.Parse(_data[2]);
		StanceKind = int.Parse(_data[3]);
		MinorKind = int.Parse(_data[4]);
		OptionType1 = int.Parse(_data[6]);
		OptionValue1 = long.Parse(_data[7]);
		OptionType2 = int.Parse(_data[8]);
		OptionValue2 = long.Parse(_data[9]);
		Info = _data[10];
	}
	public override int GetKey() {return Index;}
}

public class DB_CCData //상태이상
{
	public int Idx;			// 인덱스
	public int ESIdx;		// 부모Script인덱스 0인경우는 부모없이 자신이 인덱스 
	public int EIdx;		// 자식Effect
	public int Kind;		// 종류
	public long Time;
	public long ApplyPercent;
	public long WakePercent;
	public long Value;
}

public class DB_Projectile //발사체
{
	public int Idx;			// 인덱스
	public int ESIdx;		// 부모Script인덱스 0인경우는 부모없이 자신이 인덱스 
	public int EIdx;		// 자식Effect

	public int ProjectileCount;
	public long ProjectileOnceTime;
	public long ProjectileSpeed;
	public long AttackWaitTime;
}

public class DB_VOTData	//지속형 데미지
{
	public int Idx;			// 인덱스
	public int ESIdx;		// 부모Script인덱스 0인경우는 부모없이 자신이 인덱스 
	public int EIdx;		// 자식Effect
	public int TargetKind;
	public int AttachKind;
	public int StanceKind;

	public int UniqueKind;
	public long UniqueValue;
	public long OnceTickTime;
	public int ValidTickCount;

	public int Trait1;
	public long TraitValue1;
	public int Trait2;
	public long TraitValue2;

	public long ApplyPercent;
	public int ApplyDamage;
	/// <summary>
	/// These references let one damage-over-time record chain to crowd-control and projectile
	/// records. ApplyTickCC is a separate crowd-control record from ApplyCC.
	/// </summary>
	public DB_CCData ApplyCC;
	public DB_Projectile ApplyProjectile;
	public DB_CCData ApplyTickCC;

	public int ApplyPilotEnemy;
	public int ApplyPilotAlliance;
	public int ApplyPilotGather;

	public int isSaveServerOnLogout;

	public string Info;		
}

public class DB_SpellObjectData	//스킬 데이터
{
	public int Idx;			// 인덱스
	public int ESIdx;		// 부모Script인덱스 0인경우는 부모없이 자신이 인덱스 
	public int EIdx;		// 자식Effect
	public int UniqueKind;
	public long UniqueValue;
	public int LifeInfo;
	public int MoveInfo;
	public int InstallMaxCount;

	public long ObjectOnceTickTime;
	public int ObjectValidTickCount;

	public int ApplyDamage;
	public DB_CCData ApplyCC;
	/// <summary>
	/// A spell object can carry its own damage-over-time record, which can in turn hold further
	/// crowd-control and projectile records.
	/// </summary>
	public DB_VOTData ApplyVOT;
	public DB_Projectile ApplyProjectile;
	public string Info;
}
