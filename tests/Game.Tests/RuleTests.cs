// M4 and M5: the formulas and checks of jobs.md that no area's own tests take: the tooltip damage and reduction, the equip
// bonus option, the battle point gauge, the profession experience bar, the stance options of a VOT, the CC counters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using SyncClient;
using Xunit;

/// <summary>
/// Tests in one xUnit collection do not run in parallel with each other; these all drive the same
/// engine scene through PlayerScene.
/// </summary>
[Collection("Engine")]
public class RuleTests
{
	// the scene with its tables loaded (the server list on screen)
	static GamePopupManager Started(out GameSession _s)
	{
		GameSession s = GameSession.Start();
		// The first server-list entry becoming active is the sign that the scene, with its tables,
		// is loaded.
		Assert.True(s.Until(() => PlayerScene.Get<GameServerListManager>().m_ServerList[0].activeSelf), "no server list");
		_s = s;
		return PlayerScene.Get<GamePopupManager>();
	}

	/// <summary>
	/// The second argument marks the value as raw fixed point; the comments below read Real(1000)
	/// as a stat of 10.
	/// </summary>
	static JInt Real(long _real) { return new JInt(_real, true); }

	[Fact]
	public void ReductionMultipliesDefenceDodgeParryBlockAndReduceAll()
	{
		GameSession s;
		GamePopupManager gpm = Started(out s);
		AUserConstructor user = new AUserConstructor();
		// A constructor with every stat unset reduces nothing.
		Assert.Equal(0f, gpm.GetDiminishDamage(user), 3);

		// each alone: DEF 100 → 10 %, dodge 10 → 7 %, parry 20 → 10 %, block 50 → 15 % (20 % with shield reduce 10), reduce-all 5 → 5 %
		user.DEF = new JInt(100, false);
		Assert.Equal(10f, gpm.GetDiminishDamage(user), 3);
		user = new AUserConstructor { DODGE = Real(1000) };
		Assert.Equal(7f, gpm.GetDiminishDamage(user), 3);
		user = new AUserConstructor { PARRY = Real(2000) };
		Assert.Equal(10f, gpm.GetDiminishDamage(user), 3);
		user = new AUserConstructor { BLOCK = Real(5000) };
		Assert.Equal(15f, gpm.GetDiminishDamage(user), 3);
		user.ENHSHIELDREDUCE = Real(1000);
		// Block 50 alone gives 15; shield reduce 10 raises it to 20.
		Assert.Equal(20f, gpm.GetDiminishDamage(user), 3);
		user = new AUserConstructor { REDUCEALLDMG = Real(500) };
		Assert.Equal(5f, gpm.GetDiminishDamage(user), 3);

		// together they multiply what gets through: 100 - 90 % × 93 %
		user = new AUserConstructor { DEF = new JInt(100, false), DODGE = Real(1000) };
		// Each source lets a share through and the shares multiply: 100 − 90 × 0.93 = 100 − 83.7 =
		// 16.3.
		Assert.Equal(16.3f, gpm.GetDiminishDamage(user), 3);
	}

	[Fact]
	public void ExpectedDamageGrowsWithCriticalAccuracyHasteAndPenetration()
	{
		GameSession s;
		GamePopupManager gpm = Started(out s);
		AUserConstructor user = new AUserConstructor { DMG = new JInt(100, false) };
		Assert.Equal(100f, gpm.GetExpactDamage(user), 3);

		// critical rate 20 at the base 50 % bonus: ×1.1; critical damage 50 more: ×1.2
		user.CRTRATING = Real(2000);
		// Rate 20 % times the base bonus of 50 % gives 1 + 0.2 × 0.5 = 1.1 → 110. Adding 50 to
		// critical damage makes the bonus 100 %: 1 + 0.2 × 1.0 = 1.2 → 120.
		Assert.Equal(110f, gpm.GetExpactDamage(user), 3);
		user.CRTDAMAGE = Real(5000);
		Assert.Equal(120f, gpm.GetExpactDamage(user), 3);

		// accuracy counts half, haste whole, penetration a tenth
		user = new AUserConstructor { DMG = new JInt(100, false), ACCURACY = Real(2000) };
		Assert.Equal(110f, gpm.GetExpactDamage(user), 3);
		user = new AUserConstructor { DMG = new JInt(100, false), HASTE = Real(1000) };
		Assert.Equal(110f, gpm.GetExpactDamage(user), 3);
		// SUBDEF 100 counts a tenth, so +10 %.
		user = new AUserConstructor { DMG = new JInt(100, false), SUBDEF = new JInt(100, false) };
		Assert.Equal(110f, gpm.GetExpactDamage(user), 3);
		user.HASTE = Real(1000);
		// 100 × 1.1 × 1.1 = 121, not 120, so haste and penetration multiply rather than add.
		Assert.Equal(121f, gpm.GetExpactDamage(user), 3);

		// no attack, no damage
		Assert.Equal(0f, gpm.GetExpactDamage(new AUserConstructor { CRTRATING = Real(2000) }), 3);
	}

	[Fact]
	public void EquipBonusOptionNeedsTheItemsMinorKindAndMyClass()
	{
		GameSession s;
		GamePopupManager gpm = Started(out s);
		Dictionary<int, DB_Equip_Bonus_Option> table = s.NM.m_GameData.m_PropertyEquipBonusOption;
		// The table is replaced with three rows, so the lookup depends only on class and minor
		// kind; row 1 (minor 20) never matches the sword.
		table.Clear();
		table.Add(1, new DB_Equip_Bonus_Option { Index = 1, ClassKInd = (int)Class.Class_Warrior, MinorKind = 20 });
		table.Add(2, new DB_Equip_Bonus_Option { Index = 2, ClassKInd = (int)Class.Class_Warrior, MinorKind = 21 });
		table.Add(3, new DB_Equip_Bonus_Option { Index = 3, ClassKInd = 6, MinorKind = 21 });
		AItem sword = new AItem { MinorKind = 21 };

		// not in the world: none
		s.NM.m_MyClient = null;
		// With no character in the world there is no class to match, so the result is null.
		Assert.Null(gpm.GetEquipBonusOption(sword));

		AUserConstructor user = new AUserConstructor { ACLASS = 6 };
		s.NM.m_MyClient = new AClient { m_UserCon = user };
		Assert.Null(gpm.GetEquipBonusOption(null));
		// Class 6 with minor 21 finds only row 3; as a warrior only row 2 fits; minor 22 has no
		// row and returns null.
		Assert.Equal(3, gpm.GetEquipBonusOption(sword).Index);
		user.ACLASS = (int)Class.Class_Warrior;
		Assert.Equal(2, gpm.GetEquipBonusOption(sword).Index);
		Assert.Null(gpm.GetEquipBonusOption(new AItem { MinorKind = 22 }));
		s.NM.m_MyClient = null;
	}

	[Fact]
	public void BattlePointGaugeFindsTheFirstStepAboveAndMeasuresFromTheStepBelow()
	{
		GameSession s;
		GamePopupManager gpm = Started(out s);
		Dictionary<int, DB_BattlePoint> table = s.NM.m_GameData.m_BattlePoint;
		table.Clear();
		// An empty table yields no step.
		Assert.Null(gpm.GetBattleInfo(new JInt(5, false)));
		// row 0 is skipped; the steps are fixed-point like the character's point
		table.Add(0, new DB_BattlePoint { Idx = 0, BattlePoint = 999990000L });
		table.Add(1, new DB_BattlePoint { Idx = 1, BattlePoint = 100000L });
		table.Add(2, new DB_BattlePoint { Idx = 2, BattlePoint = 300000L });
		table.Add(3, new DB_BattlePoint { Idx = 3, BattlePoint = 700000L });

		// The step chosen is the first one above the point: 0 and 9 give step 1, 10 reaches step 1
		// and gives step 2, 69 gives step 3, and 70 reaches the top and gives none.
		Assert.Equal(1, gpm.GetBattleInfo(new JInt(0, false)).Idx);
		Assert.Equal(1, gpm.GetBattleInfo(new JInt(9, false)).Idx);
		Assert.Equal(2, gpm.GetBattleInfo(new JInt(10, false)).Idx);
		Assert.Equal(3, gpm.GetBattleInfo(new JInt(69, false)).Idx);
		Assert.Null(gpm.GetBattleInfo(new JInt(70, false)));

		// between step 2 (30) and step 3 (70): 25 % at 40, 0 % at 30; with no row below, from 0
		Assert.Equal(25f, gpm.GetBattleExp(table[3], new JInt(40, false)), 3);
		Assert.Equal(0f, gpm.GetBattleExp(table[3], new JInt(30, false)), 3);
		Assert.Equal(50f, gpm.GetBattleExp(table[2], new JInt(20, false)), 3);
		table.Remove(0);
		// With row 0 removed, step 1 has no row below and measures from 0: 5 / 10 = 50 %.
		Assert.Equal(50f, gpm.GetBattleExp(table[1], new JInt(5, false)), 3);
	}

	[Fact]
	public void ProfessionExperienceBarRunsFromTheLevelBelowsMaximum()
	{
		Professions professions = new Professions();
		DB_Professions alchemy = new DB_Professions { m_Index = 1, m_Apprentice = 990000, m_Journeyman = 2990000, m_Expert = 5990000, m_Artisan = 9990000, m_Master = 14990000 };

		// Level 1 reads the apprentice column, which is left at 0 here, so the maximum is 0 even
		// though m_Master is set.
		Assert.Equal(0, professions.GetMaxExp(new DB_Professions { m_Master = 10000 }, 1));
		// The stored columns are read so that 990000 gives 100 and 14990000 gives 1500;
		// GrandMaster repeats the master's 1500.
		Assert.Equal(100, professions.GetMaxExp(alchemy, (int)ProfessionsLevel.ProfessionsLevel_Apprentice));
		Assert.Equal(300, professions.GetMaxExp(alchemy, (int)ProfessionsLevel.ProfessionsLevel_Journeyman));
		Assert.Equal(600, professions.GetMaxExp(alchemy, (int)ProfessionsLevel.ProfessionsLevel_Expert));
		Assert.Equal(1000, professions.GetMaxExp(alchemy, (int)ProfessionsLevel.ProfessionsLevel_Artisan));
		Assert.Equal(1500, professions.GetMaxExp(alchemy, (int)ProfessionsLevel.ProfessionsLevel_Master));
		Assert.Equal(1500, professions.GetMaxExp(alchemy, (int)ProfessionsLevel.ProfessionsLevel_GrandMaster));

		// level 1 measures from 0; level 2 from level 1's 100 to its 300
		AProfessionsInfo info = new AProfessionsInfo { ProfessionsKind = 1, Level = 1, ProfessionsExp = new JInt(25, false) };
		// Level 1 runs from 0 to 100, so 25 exp fills 0.25 of the bar.
		Assert.Equal(0.25f, professions.GetAmount(alchemy, info, 100), 3);
		info.Level = 2;
		info.ProfessionsExp = new JInt(150, false);
		// Level 2 runs from 100 to 300: (150 − 100) / 200 = 0.25, and exactly 100 fills nothing.
		Assert.Equal(0.25f, professions.GetAmount(alchemy, info, 300), 3);
		info.ProfessionsExp = new JInt(100, false);
		Assert.Equal(0f, professions.GetAmount(alchemy, info, 300), 3);
	}

	[Fact]
	public void VotOptionAppliesInItsOwnStanceOrAlwaysWhenCommonAndSumsBothTraits()
	{
		VotStatusValue vot = new VotStatusValue { m_Stance = StanceType.StanceType_Second, m_TraitType1 = (int)TOType.TOType_AddDMG, m_TraitValue1 = new JInt(5, false),
			m_TraitType2 = (int)TOType.TOType_AddDEF, m_TraitValue2 = new JInt(3, false) };
		// Only the vot's own stance, Second, returns the traits; a stat without a trait, or any
		// other stance, returns 0.
		Assert.Equal(5L, vot.GetOptionValue(TOType.TOType_AddDMG, StanceType.StanceType_Second).GetLeftValue());
		Assert.Equal(3L, vot.GetOptionValue(TOType.TOType_AddDEF, StanceType.StanceType_Second).GetLeftValue());
		Assert.Equal(0L, vot.GetOptionValue(TOType.TOType_SubDEF, StanceType.StanceType_Second).GetRealValue());
		Assert.Equal(0L, vot.GetOptionValue(TOType.TOType_AddDMG, StanceType.StanceType_First).GetRealValue());
		Assert.Equal(0L, vot.GetOptionValue(TOType.TOType_AddDMG, StanceType.StanceType_Third).GetRealValue());

		// common: every stance; none: never
		vot.m_Stance = StanceType.StanceType_Common;
		// Common applies in every stance asked for; None returns 0 even when the stance asked for
		// is None.
		Assert.Equal(5L, vot.GetOptionValue(TOType.TOType_AddDMG, StanceType.StanceType_First).GetLeftValue());
		vot.m_Stance = StanceType.StanceType_None;
		Assert.Equal(0L, vot.GetOptionValue(TOType.TOType_AddDMG, StanceType.StanceType_None).GetRealValue());

		// both traits on one stat add up
		vot = new VotStatusValue { m_Stance = StanceType.StanceType_First, m_TraitType1 = (int)TOType.TOType_AddHASTE, m_TraitValue1 = new JInt(2, false),
			m_TraitType2 = (int)TOType.TOType_AddHASTE, m_TraitValue2 = new JInt(4, false) };
		// Both traits name haste, so their values add: 2 + 4 = 6.
		Assert.Equal(6L, vot.GetOptionValue(TOType.TOType_AddHASTE, StanceType.StanceType_First).GetLeftValue());
	}

	[Fact]
	public void CrowdControlCountsWhatItForbidsAndEndUndoesIt()
	{
		CharacterState state = new CharacterState();
		Assert.False(state.CNmove || state.CNcast || state.CNturn);

		// stun: no move, cast or turn; fear: no cast; freeze and restrict: no move; knockback: no cast or turn
		state.AddCC(CCType.CCType_Stun, 0f);
		Assert.True(state.CNmove && state.CNcast && state.CNturn);
		Assert.Equal(1, state.m_CCArray[1]);
		state.AddCC(CCType.CCType_Fear, 0f);
		// Ending stun while fear remains keeps casting forbidden, because each ban is a counter,
		// not a flag.
		state.EndCC(CCType.CCType_Stun, 0f);
		Assert.False(state.CNmove);
		Assert.False(state.CNturn);
		Assert.True(state.CNcast);
		Assert.Equal(0, state.m_CCArray[1]);
		Assert.Equal(1, state.m_CCArray[3]);
		state.EndCC(CCType.CCType_Fear, 0f);

		state.AddCC(CCType.CCType_Freeze, 0f);
		state.AddCC(CCType.CCType_Restrict, 0f);
		// Freeze and restrict each add one to the move counter; ending one leaves 1, so moving
		// stays forbidden until both end.
		Assert.Equal(2, state.m_CNmove);
		Assert.False(state.CNcast);
		state.EndCC(CCType.CCType_Freeze, 0f);
		Assert.True(state.CNmove);
		state.EndCC(CCType.CCType_Restrict, 0f);
		Assert.False(state.CNmove);

		state.AddCC(CCType.CCType_KnockBack, 0f);
		Assert.True(state.CNcast && state.CNturn);
		Assert.False(state.CNmove);
		Assert.Equal(1, state.m_CCArray[0]);
		state.AddCC(CCType.CCType_Silence, 0f);
		state.EndCC(CCType.CCType_KnockBack, 0f);
		// Knockback ended, but silence still holds a cast ban.
		Assert.True(state.CNcast);
		Assert.Equal(1, state.m_CCArray[6]);

		// slows multiply the speed and ending one divides its rate back out
		state.AddCC(CCType.CCType_Slow, 0.5f);
		state.AddCC(CCType.CCType_Slow, 0.8f);
		// 0.5 × 0.8 = 0.4; ending the 0.5 slow divides it back out to 0.8, and one slow stays
		// counted.
		Assert.Equal(0.4f, state.m_SlowRate, 4);
		state.EndCC(CCType.CCType_Slow, 0.5f);
		Assert.Equal(0.8f, state.m_SlowRate, 4);
		Assert.Equal(1, state.m_CCArray[5]);
	}

	// M1: every loader of CSVGameData over the tables that ship in src/Data/CSV (the patch folder)
	[Fact]
	public void EveryLoaderReadsTheShippedTables()
	{
		// The data path is restored in finally, whatever the loaders do; the temp folder name is
		// made unique with a Guid.
		string saved = Application.persistentDataPath;
		string folder = Path.Combine(Path.GetTempPath(), "ruletests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(folder, "CSV"));
		try
		{
			// The loaders are pointed at a copy of the shipped CSV files placed in the CSV
			// subfolder of the temp folder.
			foreach (string file in Directory.GetFiles(Path.Combine(PlayerSettings.Root, "src", "Data", "CSV"), "*.csv"))
				File.Copy(file, Path.Combine(folder, "CSV", Path.GetFileName(file)));
			Application.persistentDataPath = folder;
			CSVGameData data = new CSVGameData();
			foreach (IEnumerator loader in new[] { data.CSVItemData(), data.CSVSpellData(), data.CSVSpellList(), data.CSVCostumeData(), data.CSVQuestInfo(),
				data.CSVEffectSoundData(), data.CSVOtherItemDatas(), data.CSVNpcStatus(), data.CSVOtherSmallFiles(), data.CSVIllustratedBook() })
			{
				// Each loader is an IEnumerator, run to its end with MoveNext and no frame loop.
				while (loader.MoveNext())
				{
				}
			}

			List<string> empty = new List<string>();
			// Every public instance field that is an ICollection with no entries is recorded;
			// fields that are not collections are skipped.
			foreach (FieldInfo field in typeof(CSVGameData).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (field.GetValue(data) is ICollection table && table.Count == 0)
					empty.Add(field.Name);
			}
			// every table has rows but the spell lists of the third and fourth stance, which no class has
			Assert.Equal(new List<string> { "m_SpellLists3", "m_SpellLists4" }, empty);

			// columns in their places: the tutorial's level and step order, a step's hand, popup and times
			Assert.Equal(new[] { 1, 2, 0, 0, 0, 0, 0, 0, 0, 0 }, data.m_Tutorial[1].TutorialKind);
			DB_TutorialParchment step = data.m_TutorialParchment[1];
			Assert.Equal(new[] { 300, -200, 120 }, new[] { step.HandPointX, step.HandPointY, step.ClippingSizeX });
			Assert.Equal((int)PopupType.Popup_System, step.OpenPopupIndex);
			Assert.Equal(5f, data.m_TutorialParchment[2].AutoEndTutorial);
			Assert.Equal(1, data.m_TutorialParchment[2].FullScreenTouch);
			// the section events' kind, level and time; help and library by their kinds
			DB_SectionEvent levelUp = data.m_SectionEvent[1];
			Assert.Equal(new[] { 1, 1, 2 }, new[] { levelUp.EventKind, levelUp.PriorityKind, levelUp.Level });
			Assert.Equal(3f, levelUp.EndTime);
			Assert.Equal("Event_Quest", data.m_SectionEvent[1001].ImageName);
			Assert.Equal(2, data.m_HelpMent[2].MentType);
			Assert.Equal(new[] { 3, 1 }, new[] { data.m_LibraryMent[3].LibraryMajorKind, data.m_LibraryMent[3].LibraryMinorKind });
			Assert.Equal("Hero: Mentor", ExtensionTools.GetLanguageString(data.m_LibraryMent[3].Info, 2));
		}
		finally
		{
			Application.persistentDataPath = saved;
			// The recursive delete removes the copied tables along with the folder.
			Directory.Delete(folder, true);
		}
	}
}
