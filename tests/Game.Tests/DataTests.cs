// Data tests: localised strings (ExtensionTools), the save files GameData writes and reads back, CSV tables into DB_ rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class DataTests
{
	// A fresh folder for Application.dataPath / persistentDataPath; the caller puts the old values back.
	private static string TempFolder()
	{
		string path = Path.Combine(Path.GetTempPath(), "datatests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(path);
		return path;
	}

	private static void RunToEnd(IEnumerator _routine)
	{
		while (_routine.MoveNext())
		{
		}
	}

	// M3: "&1한국어&&2English&" gives the part of the current language
	[Fact]
	public void LanguageStrings()
	{
		SystemLanguage saved = ExtensionTools.m_languageType;
		try
		{
			ExtensionTools.SystemLanguageChange(LanguageOption.Korean);
			Assert.Equal("한국어", "&1한국어&&2English&".MyLanguageString());
			Assert.Equal("전사", ExtensionTools.ClassString((int)Class.Class_Warrior));

			ExtensionTools.SystemLanguageChange(LanguageOption.English);
			Assert.Equal("English", "&1한국어&&2English&".MyLanguageString());
			Assert.Equal("Mage", 6.ClassString());
			Assert.Equal("Phemina", ExtensionTools.CampString((int)CampType.CampType_Phemina));

			// a fixed language whatever the current one
			Assert.Equal("한국어", "&1한국어&&2English&".GetLanguageString(1));
			Assert.Equal("English", "&1한국어&&2English&".GetLanguageString(2));
		}
		finally
		{
			ExtensionTools.m_languageType = saved;
		}
	}

	// M2: options (Data1.bin) start from the defaults, are saved and read back, and a corrupt file is reset
	[Fact]
	public void OptionsFile()
	{
		string savedDataPath = Application.dataPath;
		string folder = TempFolder();
		try
		{
			Application.dataPath = Path.Combine(folder, "Data");
			GameData gameData = new GameData();

			// no file yet: defaults, written to the file
			SystemData options = (SystemData)gameData.readStringFromFile(new SystemData(), "Data1.bin");
			Assert.True(File.Exists(Path.Combine(folder, "Data1.bin")));
			Assert.Equal((byte)SightOption.High, options.Sight);
			Assert.Equal((byte)ShadowOption.Low, options.Shadow);
			Assert.Equal((byte)LanguageOption.Korean, options.Language);
			Assert.Equal((byte)TODspeed.Stop, options.TODspeed);

			// as OptionManager.DataFileUpdate: change a field, write the whole record
			options.Language = (byte)LanguageOption.English;
			options.Trade = (byte)TradeOption.Off;
			options.CameraDistance = 7.5f;
			gameData.writeStringToFile(options, "Data1.bin");

			SystemData back = (SystemData)gameData.readStringFromFile(new SystemData(), "Data1.bin");
			Assert.Equal((byte)LanguageOption.English, back.Language);
			Assert.Equal((byte)TradeOption.Off, back.Trade);
			Assert.Equal(7.5f, back.CameraDistance);

			// a corrupt file goes back to the defaults and is rewritten
			File.WriteAllBytes(Path.Combine(folder, "Data1.bin"), new byte[] { 1, 2, 3, 4, 5 });
			SystemData reset = (SystemData)gameData.readStringFromFile(back, "Data1.bin");
			Assert.Equal((byte)LanguageOption.Korean, reset.Language);
			Assert.Equal((byte)TradeOption.On, reset.Trade);
			SystemData reread = (SystemData)gameData.readStringFromFile(new SystemData(), "Data1.bin");
			Assert.Equal((byte)SightOption.High, reread.Sight);
		}
		finally
		{
			Application.dataPath = savedDataPath;
			Directory.Delete(folder, true);
		}
	}

	// M2: the account (Data2.bin) and the per-character list (Data5.bin)
	[Fact]
	public void AccountAndCharacterFiles()
	{
		string savedDataPath = Application.dataPath;
		string folder = TempFolder();
		try
		{
			Application.dataPath = Path.Combine(folder, "Data");
			GameData gameData = new GameData();

			// no file yet: empty account, written to the file
			SystemEmailInfo account = gameData.GetUserInfoFile(new SystemEmailInfo(), "Data2.bin");
			Assert.Equal(string.Empty, account.Email);
			Assert.True(File.Exists(Path.Combine(folder, "Data2.bin")));

			// as OptionManager.SetEmailData
			account.Email = "player@example.com";
			account.ID = "1234";
			account.Type = (int)LoginEmail.Google;
			gameData.SetUserInfo(account, "Data2.bin");
			SystemEmailInfo back = gameData.GetUserInfoFile(new SystemEmailInfo(), "Data2.bin");
			Assert.Equal("player@example.com", back.Email);
			Assert.Equal("1234", back.ID);
			Assert.Equal((int)LoginEmail.Google, back.Type);

			// as OptionManager.GetCharacterDataList / InsertCharacterData
			CharactersDataList list = (CharactersDataList)gameData.ReadCharactersListData(new CharactersDataList(), "Data5.bin");
			Assert.Empty(list.CharacterDataList);
			CharactersData character = new CharactersData();
			character.CharacterHashCode = 77;
			character.LastChangeEquipSet = 1;
			character.AutoPotionType = (byte)AutoPotion.Auto30;
			character.CharacterMapInfo = new Dictionary<int, List<int>>();
			character.CharacterMapInfo.Add((int)GameRoomMinorType.GameRoomMinorType_Antark, new List<int>() { 3, 5 });
			character.EquipASet = new List<long>() { 1001L };
			list.CharacterDataList.Add(character);
			gameData.WriteCharacterListData(list, "Data5.bin");

			CharactersDataList listBack = (CharactersDataList)gameData.ReadCharactersListData(new CharactersDataList(), "Data5.bin");
			CharactersData characterBack = Assert.Single(listBack.CharacterDataList);
			Assert.Equal(77, characterBack.CharacterHashCode);
			Assert.Equal((byte)AutoPotion.Auto30, characterBack.AutoPotionType);
			Assert.Equal(new List<int>() { 3, 5 }, characterBack.CharacterMapInfo[100]);
			Assert.Equal(1001L, characterBack.EquipASet[0]);
		}
		finally
		{
			Application.dataPath = savedDataPath;
			Directory.Delete(folder, true);
		}
	}

	// M1: CSV tables in the patch folder read into their DB_ rows (TableData's SetTable, and the NPC_STATUS loader)
	[Fact]
	public void CsvTablesIntoRows()
	{
		string savedPersistent = Application.persistentDataPath;
		string folder = TempFolder();
		try
		{
			Application.persistentDataPath = folder;
			string csv = Path.Combine(folder, "CSV");
			Directory.CreateDirectory(csv);

			// one row each, ';' separated, the file ending with a line break (the loaders skip the last line)
			File.WriteAllText(Path.Combine(csv, "ITEM_INFO.csv"), "10001;&1체력 물약&&2Health Potion&;&1회복&&2Heal&;Potion_HP;0\r\n");
			string[] property = new string[53];
			for (int i = 0; i < property.Length; i++)
			{
				property[i] = "0";
			}
			property[0] = "10001";
			property[3] = "1";
			property[4] = ((int)ItemMajorType.ItemMajorType_Use).ToString();
			property[5] = ((int)ItemMinorType.ItemMinorType_Potion).ToString();
			property[26] = "50";
			property[52] = "x1";
			File.WriteAllText(Path.Combine(csv, "PROPERTY_ITEM.csv"), string.Join(";", property) + "\n");
			File.WriteAllText(Path.Combine(csv, "EQUIP_BONUS_OPTION.csv"), "1;;1;1;3;;1;100;2;200;&1보너스&&2Bonus&\n");
			File.WriteAllText(Path.Combine(csv, "PURCHASE_PRODUCTID.csv"), "1;1;ruby_100;1200;&1루비&&2Ruby&\n");
			string[] npc = new string[62];
			for (int i = 0; i < npc.Length; i++)
			{
				npc[i] = "0";
			}
			npc[0] = "500";
			npc[11] = ((int)NpcRarity.BOSS).ToString();
			npc[15] = ((int)Pilot.Pilot_NPC).ToString();
			npc[25] = "35000";
			npc[44] = "12";
			File.WriteAllText(Path.Combine(csv, "NPC_STATUS.csv"), string.Join(";", npc) + "\n");

			CSVGameData data = new CSVGameData();
			RunToEnd(data.CSVItemData());
			RunToEnd(data.CSVNpcStatus());

			DB_GameItemData item = Assert.Single(data.m_ItamData).Value;
			Assert.Equal(10001, item.Index);
			Assert.Equal("Health Potion", ExtensionTools.GetLanguageString(item.name, 2));
			DB_GamePropertyItemData itemProperty = data.m_PropertyItamData[10001];
			Assert.Equal(ItemMinorType.ItemMinorType_Potion, (ItemMinorType)itemProperty.MinorKind);
			Assert.Equal(50L, itemProperty.BasisPrice);
			Assert.Equal("ruby_100", data.m_PurchaseProductID[1].ProductID);
			Assert.Equal(200L, data.m_PropertyEquipBonusOption[1].OptionValue2);

			DB_NPC_STATUS status = data.m_NpcStatus[500];
			Assert.Equal((int)NpcRarity.BOSS, status.Quality);
			Assert.Equal((int)Pilot.Pilot_NPC, status.Pilot);
			Assert.Equal(3.5f, status.RUNSPEED);
			Assert.Equal(12, status.ModelIndex);
		}
		finally
		{
			Application.persistentDataPath = savedPersistent;
			Directory.Delete(folder, true);
		}
	}
}
