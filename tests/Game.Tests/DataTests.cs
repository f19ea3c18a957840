// Data tests: the save files GameData writes and reads back.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Application.dataPath is shared by the whole process, so these tests join the engine collection
/// and never run beside the others.
/// </summary>
[Collection("Engine")]
public class DataTests
{
	// A fresh folder for Application.dataPath / persistentDataPath; the caller puts the old values back.
	private static string TempFolder()
	{
		// The Guid in N format gives every call its own folder, so no run reads another's files.
		string path = Path.Combine(Path.GetTempPath(), "datatests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(path);
		return path;
	}

	// M2: options (Data1.bin) start from the defaults, are saved and read back, and a corrupt file is reset
	[Fact]
	public void OptionsFile()
	{
		string savedDataPath = Application.dataPath;
		string folder = TempFolder();
		try
		{
			// GameData puts its files in the parent of dataPath. That is why the checks look in
			// the folder itself and not in Data.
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
			// The record passed in is the one just read back, yet English and Off are not kept. An
			// unreadable file yields the defaults, not the caller's values.
			SystemData reset = (SystemData)gameData.readStringFromFile(back, "Data1.bin");
			Assert.Equal((byte)LanguageOption.Korean, reset.Language);
			Assert.Equal((byte)TradeOption.On, reset.Trade);
			// A fresh read shows that the defaults were written over the bad bytes, not only
			// returned.
			SystemData reread = (SystemData)gameData.readStringFromFile(new SystemData(), "Data1.bin");
			Assert.Equal((byte)SightOption.High, reread.Sight);
		}
		finally
		{
			// This is restored before the delete, so a delete that throws still leaves dataPath as
			// it was.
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
			// The key added as GameRoomMinorType_Antark is read back as 100, so this holds only
			// while that enum member is 100.
			Assert.Equal(new List<int>() { 3, 5 }, characterBack.CharacterMapInfo[100]);
			Assert.Equal(1001L, characterBack.EquipASet[0]);
		}
		finally
		{
			Application.dataPath = savedDataPath;
			Directory.Delete(folder, true);
		}
	}
}
