/*
 * Downloads semicolon-separated game tables from a content server into the app's persistent data
 * folder, then parses them into public lookup dictionaries that the rest of the client reads by
 * index. CSVUpdate runs first. It fetches the server hash manifest, compares it line by line with
 * the local copy, downloads each file whose hash differs or which is missing, and writes the new
 * manifest last. The loader coroutines then read those local files, split rows on line breaks and
 * fields on semicolons, and fill the tables. Several loaders resolve cross references into tables
 * they filled a few steps earlier, so the order of their steps matters. The constructor publishes
 * the instance through a static field for global access.
 */
using UnityEngine;
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using SyncClient;

/// <summary>
/// Every table is a public field filled with Dictionary.Add inside a loader, and no loader clears a
/// table first. Running a loader twice on one instance therefore throws ArgumentException at its
/// first plain Add of a key that is already present. Rows are parsed purely by column position, so
/// a change to a file's column layout must be matched by the index constants in its loader.
/// </summary>
public class CSVGameData
{
    /// <summary>
    /// The constructor sets this to the instance it has just built. It is null until the first
    /// CSVGameData is created and afterwards points at the most recent one. The tables reached
    /// through it are the ones that instance's loaders filled.
    /// </summary>
    public static CSVGameData s_This = null;

    /// <summary>
    /// Local folder for all downloaded tables and for the hash manifest. It ends with a slash
    /// because every reader appends a bare file name to it. CSVUpdate creates the folder if it is
    /// missing, before anything is written.
    /// </summary>
    string m_CSVFilesPos = Application.persistentDataPath + "/CSV/"; 

    /// <summary>
    /// CSV file server IP
    /// </summary>
	public string m_CSVServerIP = "http://203.0.113.10:26921/";

    /// <summary>
    /// CSV -> ItemData
    /// </summary>
    public Dictionary<int, DB_GameItemData> m_ItamData = new Dictionary<int, DB_GameItemData>();

    /// <summary>
    /// CSV -> ItemPropertyData
    /// </summary>
    public Dictionary<int, DB_GamePropertyItemData> m_PropertyItamData = new Dictionary<int, DB_GamePropertyItemData>();

    /// <summary>
    /// CSV -> Equip_Bonus_Optoin
    /// </summary>
    public Dictionary<int, DB_Equip_Bonus_Option> m_PropertyEquipBonusOption = new Dictionary<int, DB_Equip_Bonus_Option>();

    /// <summary>
    /// CSV -> SpellData
    /// </summary>
    public Dictionary<int, DB_SpellData> m_SpellData = new Dictionary<int, DB_SpellData>();

    /// <summary>
    /// CSV -> CostumeData
    /// </summary>
    public Dictionary<int, DB_ItemCostume> m_CostumeData = new Dictionary<int, DB_ItemCostume>();

    /// <summary>
    /// Filled by CSVQuestInfo from PARCHMENT.csv and keyed by column 0. Each entry carries its
    /// split description lines and fifty integers from columns 6 to 55.
    /// </summary>
    public Dictionary<int, QuestParchMent> m_ParchMentData = new Dictionary<int, QuestParchMent>();

    /// <summary>
    /// Filled by CSVQuestInfo from PARCHMENT_QUEST.csv after m_LocationData, because each QuestInfo
    /// stores references to up to three DB_QuestLocation objects looked up there.
    /// </summary>
    public Dictionary<int, QuestInfo> m_QuestData = new Dictionary<int, QuestInfo>();

    /// <summary>
    /// Quest location rows keyed by column 0. They are parsed before the quest rows so that the
    /// quests can link to these same objects.
    /// </summary>
    public Dictionary<int, DB_QuestLocation> m_LocationData = new Dictionary<int, DB_QuestLocation>();

    /// <summary>
    /// Filled by CSVEffectSoundData. Each entry holds lists of chain effects taken from the local
    /// chain table, grouped by the column ranges parsed there.
    /// </summary>
    public Dictionary<int, DB_BattleEffect> m_BattleEffect = new Dictionary<int, DB_BattleEffect>();
    /// <summary>
    /// Keyed by the model index in column 0 of BEHIT_EFFECT.csv, so each model has at most one hit
    /// and death effect pair.
    /// </summary>
    public Dictionary<int, DB_BeHitEffect> m_BeHitEffect = new Dictionary<int, DB_BeHitEffect>();

    /// <summary>
    /// Professions rows keyed by column 0, with five integer values from columns 2 to 6 and a name
    /// from column 7.
    /// </summary>
    public Dictionary<int, DB_Professions> m_Professions = new Dictionary<int, DB_Professions>(); 

    /// <summary>
    /// key - MakeItem idx
    /// </summary>
	public Dictionary<int, DB_MakeRecipe> m_MakeRecipe = new Dictionary<int, DB_MakeRecipe>(); 

    /// <summary>
    /// 발사체
    /// </summary>
	public Dictionary<int, DB_Projectile> m_ProjectileData = new Dictionary<int, DB_Projectile>();

    /// <summary>
    /// 군중제어
    /// </summary>
    public Dictionary<int, DB_CCData> m_CCData = new Dictionary<int, DB_CCData>();

    /// <summary>
    /// 크리쳐추가
    /// </summary>
    public Dictionary<int, DB_CAData> m_CAData = new Dictionary<int, DB_CAData>();

    /// <summary>
    /// 버프 & 디버프
    /// </summary>
    public Dictionary<int, DB_VOTData> m_VOTData = new Dictionary<int, DB_VOTData>();

    /// <summary>
    /// 발동체
    /// </summary>
    public Dictionary<int, DB_SpellObjectData> m_SpellObjectData = new Dictionary<int, DB_SpellObjectData>();

    /// <summary>
    /// 탈 것 정보들
    /// </summary>
    public Dictionary<int, DB_MountData> m_MountData = new Dictionary<int, DB_MountData>();
	
    /// <summary>
    /// 군중제어 효과
    /// </summary>
    public DB_ChainEffect[] m_CC_Effect = new DB_ChainEffect[9];
    /// <summary>
    /// 스킬시 애니메이션 쉬는 시간.
    /// </summary>
    public Dictionary<int, DB_SpellAnimTime> m_SpellAnimTime = new Dictionary<int, DB_SpellAnimTime>();
    /// <summary>
    /// 웨이포인트의 위치들
    /// </summary>
    public Dictionary<int, DB_WayPointPosition> m_WayPoint = new Dictionary<int, DB_WayPointPosition>();
    /// <summary>
    /// Vot의 사용리스트와 그에 대한 정보들
    /// </summary>
    public Dictionary<int, DB_VotResource> m_VotResource = new Dictionary<int, DB_VotResource>();
    /// <summary>
    /// CC의 사용리스트와 그에 대한 정보들
    /// </summary>
    public Dictionary<int, DB_CcResource> m_CCResource = new Dictionary<int, DB_CcResource>();
    /// <summary>
    /// 모델에 대한 이름 그림파일 이름 정보들
    /// </summary>
    public Dictionary<int, DB_ModelData> m_ModelNameData = new Dictionary<int, DB_ModelData>();
    /// <summary>
    /// 악기 소리 이름
    /// </summary>
    public Dictionary<int, string> m_InstrumentSoundName = new Dictionary<int, string>();
    /// <summary>
    /// level up status
    /// </summary>
    public Dictionary<int, DB_LevelUpStatus> m_LevelUpStatus = new Dictionary<int, DB_LevelUpStatus>();
    /// <summary>
    /// reborn status
    /// </summary>
    public Dictionary<int, DB_RebornStatus> m_RebornStatus = new Dictionary<int, DB_RebornStatus>();
    /// <summary>
    /// ITEMITEMAGING_QUALITY Db
    /// </summary>
    public Dictionary<int, DB_ItemAging_Quality> m_ItemItemAgingQuality = new Dictionary<int, DB_ItemAging_Quality>();
    /// <summary>
    /// SPELLOPTION Db
    /// </summary>
    public Dictionary<int, DB_SpellOption> m_SpellOption = new Dictionary<int, DB_SpellOption>();
    /// <summary>
    /// SPELLEXTRAOPTION Db
    /// </summary>
    public Dictionary<int, DB_SpellExtraOption> m_SpellExtraOption = new Dictionary<int, DB_SpellExtraOption>();

    /// <summary>
    /// Filled by CSVNpcStatus. Rows whose Idx is already present are skipped, so the first row for
    /// an index wins instead of throwing.
    /// </summary>
    public Dictionary<int, DB_NPC_STATUS> m_NpcStatus = new Dictionary<int, DB_NPC_STATUS>();

    /// <summary>
    /// NPC name rows from NPC_NAME.csv keyed by column 0. Column 1 is not read.
    /// </summary>
    public Dictionary<int, DB_NPC_NAME> m_NpcName = new Dictionary<int, DB_NPC_NAME>();

    /// <summary>
    /// Only the index and the run speed are kept from STATUS.csv. Run speed is column 6 divided by
    /// 10000, so 35000 becomes 3.5.
    /// </summary>
    public Dictionary<int, DB_STATUS> m_Status = new Dictionary<int, DB_STATUS>();

    /// <summary>
    /// Filled from two sources. Class spell lists from INITSPELLLIST.csv whose arrangement column
    /// is 1 are keyed by column 2, and every NPC list from NPC_INITSPELLLIST.csv is keyed by its
    /// column 0. The class rows load first, so an NPC key equal to an existing class key makes
    /// Dictionary.Add throw.
    /// </summary>
    public Dictionary<int, List<ASpellSlot>> m_SpellLists1 = new Dictionary<int, List<ASpellSlot>>();
    /// <summary>
    /// Holds class spell lists whose arrangement column is 2. Lists 3 and 4 below take arrangement
    /// values 3 and 4, and each list holds ten slots.
    /// </summary>
    public Dictionary<int, List<ASpellSlot>> m_SpellLists2 = new Dictionary<int, List<ASpellSlot>>();
    public Dictionary<int, List<ASpellSlot>> m_SpellLists3 = new Dictionary<int, List<ASpellSlot>>();
    public Dictionary<int, List<ASpellSlot>> m_SpellLists4 = new Dictionary<int, List<ASpellSlot>>();

    /// <summary>
    /// Keyed by a long that packs two columns as column 2 plus column 1 times 100000000. For
    /// example, column 1 = 12 and column 2 = 345 give 1200000345.
    /// </summary>
    public Dictionary<long, DB_SpellAnimation> m_SpellAnimation = new Dictionary<long, DB_SpellAnimation>();

    /// <summary>
    /// Keyed by column 0. CSVOtherItemDatas keeps the first row for each key and ignores later rows
    /// with the same key.
    /// </summary>
    public Dictionary<int, DB_ItemUpgradeEnchant> m_ItemUpgradeEnchant = new Dictionary<int, DB_ItemUpgradeEnchant>();

    /// <summary>
    /// Maps column 0 of EXP.csv to the long in column 3. The other columns are not read.
    /// </summary>
    public Dictionary<int, long> m_Exp = new Dictionary<int, long>();

    /// <summary>
    /// Battle point rows keyed by column 0, with three long values from columns 2 to 4 and a text
    /// from column 5.
    /// </summary>
    public Dictionary<int, DB_BattlePoint> m_BattlePoint = new Dictionary<int, DB_BattlePoint>();

    /// <summary>
    /// Keyed by the Color built from the red, green and blue columns divided by 255, with alpha 1
    /// from the three-argument Color constructor. Lookups need a Color with exactly equal
    /// components, and two rows with the same RGB triple produce the same key.
    /// </summary>
    public Dictionary<Color, DB_WorldPoint> m_WorldPoint = new Dictionary<Color, DB_WorldPoint>();

    /// <summary>
    /// Weighted values keyed by column 0 and taken unscaled from column 2. The quality table below
    /// has the same layout.
    /// </summary>
    public Dictionary<int, DB_TierLevel_Weighted> m_TierLevelWeighted = new Dictionary<int, DB_TierLevel_Weighted>();

    public Dictionary<int, DB_Quality_Weighted> m_QualityWeighted = new Dictionary<int, DB_Quality_Weighted>();

    /// <summary>
    /// Success, fail and destroy are the file's columns 2 to 4 divided by 100 with integer
    /// division, so 7550 is stored as 75. The ethereal table below is parsed the same way.
    /// </summary>
    public Dictionary<int, DB_Aging_Percent> m_AgingPercent = new Dictionary<int, DB_Aging_Percent>();

    public Dictionary<int, DB_Ehetereal_Aging_Percent> m_EheterealAgingPercent = new Dictionary<int, DB_Ehetereal_Aging_Percent>();

    /// <summary>
    /// Text rows keyed by column 0, holding column 1 as the message.
    /// </summary>
    public Dictionary<int, DB_InformationMent> m_InformationMent = new Dictionary<int, DB_InformationMent>();

    /// <summary>
    /// Four long stat values from columns 2 to 5, keyed by column 0.
    /// </summary>
    public Dictionary<int, DB_Property_Stat> m_PropertyStat = new Dictionary<int, DB_Property_Stat>();

    /// <summary>
    /// Each catalog row keeps ten integers from columns 3 to 12 as its screen list.
    /// </summary>
    public Dictionary<int, DB_Catalog> m_Catalog = new Dictionary<int, DB_Catalog>();
    /// <summary>
    /// Each parchment holds five description entries keyed 0 to 4, built from six-column groups
    /// starting at column 7.
    /// </summary>
    public Dictionary<int, DB_Catalog_Parchment> m_CatalogParchment = new Dictionary<int, DB_Catalog_Parchment>();

    /// <summary>
    /// Keyed by a long packed from the skill, costume and side columns, with race and gender added
    /// when either is nonzero. CSVSpellList shows both formulas with worked numbers.
    /// </summary>
    public Dictionary<long, DB_TrailChain> m_TrailChain = new Dictionary<long, DB_TrailChain>();

    /// <summary>
    /// The three illustrated-book tables share one row layout: index in column 0, model index in
    /// column 2 and text in column 3.
    /// </summary>
    public Dictionary<int, DB_IllustratedBook_Data> m_IllustratedBookMount = new Dictionary<int, DB_IllustratedBook_Data>();
    public Dictionary<int, DB_IllustratedBook_Data> m_IllustratedBookPet = new Dictionary<int, DB_IllustratedBook_Data>();
    public Dictionary<int, DB_IllustratedBook_Data> m_IllustratedBookTransform = new Dictionary<int, DB_IllustratedBook_Data>();

    /// <summary>
    /// Spell tree rows keyed by column 0. Each has three four-column spell groups and a total score
    /// from column 16.
    /// </summary>
    public Dictionary<int, DB_Spell_Tree> m_SpellTree = new Dictionary<int, DB_Spell_Tree>();

    /// <summary>
    /// Section event rows keyed by column 0, filled by CSVOtherSmallFiles with thirteen columns
    /// each.
    /// </summary>
    public Dictionary<int, DB_SectionEvent> m_SectionEvent = new Dictionary<int, DB_SectionEvent>();

    /// <summary>
    /// Keyed by the Level column rather than Idx. At most one tutorial row can exist per level, and
    /// a second row with the same level throws.
    /// </summary>
    public Dictionary<int, DB_Tutorial> m_Tutorial = new Dictionary<int, DB_Tutorial>();
    /// <summary>
    /// Tutorial parchment rows keyed by Idx. Their three message columns are split into line arrays
    /// on the ‧ character.
    /// </summary>
    public Dictionary<int, DB_TutorialParchment> m_TutorialParchment = new Dictionary<int, DB_TutorialParchment>();

    /// <summary>
    /// 서버로그
    /// </summary>
    public Dictionary<int, DB_DATA_LOG> m_DataLog = new Dictionary<int, DB_DATA_LOG>();

    /// <summary>
    /// 인던맵리스트
    /// </summary>
    public Dictionary<int, DB_DATA_ROOMLIST> m_InstanceRoomList = new Dictionary<int, DB_DATA_ROOMLIST>();

    /// <summary>
    /// 인던맵리스트
    /// </summary>
    public Dictionary<int, DB_DATA_ROOMLIST> m_InstanceRoomMinorKind = new Dictionary<int, DB_DATA_ROOMLIST>();

    /// <summary>
    /// 클라이언트 로그
    /// </summary>
    public Dictionary<int, DB_DATA_LOG_CLIENT> m_DataClientLog = new Dictionary<int, DB_DATA_LOG_CLIENT>();

    /// <summary>
    /// 장비지급 정보 Table
    /// </summary>
    public Dictionary<int, DB_Provide_EquipItem> m_ProvideEquipItem = new Dictionary<int, DB_Provide_EquipItem>();

    /// <summary>
    /// 낚시 사용 드랍 테이블
    /// </summary>
    public Dictionary<int, DB_Drop_Fishing> m_DropFishing = new Dictionary<int, DB_Drop_Fishing>();
    
    /// <summary>
    /// 패시브 스킬
    /// </summary>
    public Dictionary<int, DB_PASSIVE_PROFESSIONS> m_Passive_Professions = new Dictionary<int, DB_PASSIVE_PROFESSIONS>();

    /// <summary>
    /// 도움말
    /// </summary>
    public Dictionary<int, DB_HELP_MENT> m_HelpMent = new Dictionary<int, DB_HELP_MENT>();

    /// <summary>
    /// 각 모델에 대한 사이즈
    /// </summary>
    public Dictionary<int, Vector3> m_ModelSize = new Dictionary<int, Vector3>();

    /// <summary>
    /// 모델별 코스튬 해당 부위 prefab 이름
    /// </summary>
    public Dictionary<long, string> m_Costumize = new Dictionary<long, string>();
    /// <summary>
    /// Counts how many MODEL_COSTUMIZE rows share the base key model * 100000 + type * 1000,
    /// computed before the costume column is added. The full key, including the costume, goes into
    /// m_Costumize.
    /// </summary>
    public Dictionary<long, int> m_CostumizeCount = new Dictionary<long, int>();

    /// <summary>
    /// 미니타입에 대한 weighted
    /// </summary>
    public Dictionary<int, DB_ITEM_MINORTYPE_WEIGHTED> m_ItemMinorTypeWeighted = new Dictionary<int, DB_ITEM_MINORTYPE_WEIGHTED>();

    /// <summary>
    /// 앱스토어 상품 ID 정보
    /// </summary>
    public Dictionary<int, DB_PurchaseProductID> m_PurchaseProductID = new Dictionary<int, DB_PurchaseProductID>();

    /// <summary>
    /// 도감 정보
    /// </summary>
    public Dictionary<int, DB_DATA_LIBRARY> m_LibraryMent = new Dictionary<int, DB_DATA_LIBRARY>();

    /// <summary>
    /// 제한 정보
    /// </summary>
    public Dictionary<int, DB_DATA_LIMIT_TEXT> m_LimitText = new Dictionary<int, DB_DATA_LIMIT_TEXT>();

    /// <summary>
    /// 보물상자 이동 관련...
    /// </summary>
    public Dictionary<int, DB_PROPERTY_ROOMSETTING_GEOMETRY> m_RoomSettingGeometry = new Dictionary<int, DB_PROPERTY_ROOMSETTING_GEOMETRY>();

    /// <summary>
    /// 캐쉬물품 안내 전용ㄴ
    /// </summary>
    public Dictionary<int, DB_DATA_CASH_MENT> m_CashMent = new Dictionary<int, DB_DATA_CASH_MENT>();

    /// <summary>
    /// 아이템 미니 종류 이름.
    /// </summary>
    public Dictionary<int, DB_DATA_ITEMMINORKIND_NAME> m_ItemMinorKindName = new Dictionary<int, DB_DATA_ITEMMINORKIND_NAME>();

    /// <summary>
    /// 공지
    /// </summary>
    public Dictionary<int, DB_DATA_NOTICE_MENT> m_NoticeMent = new Dictionary<int, DB_DATA_NOTICE_MENT>();
	
    /// <summary>
    /// Only publishes this instance through s_This. Every table starts empty and is filled solely
    /// by the loader coroutines below.
    /// </summary>
    public CSVGameData()
    {
        s_This = this;
    }	
    /// <summary>
    /// Check CSV swrver File's Hash and Update Changed files.
    /// Or Not Exist Files.
    /// </summary>
    public IEnumerator CSVUpdate(NetworkManager _netManager)
    {
        // Coroutine that brings the local folder in line with the server. It polls the manifest
        // request once per frame and restarts it on error, so it does not finish until the
        // manifest arrives. Each changed file is then fetched with a yield and retried on error
        // until it succeeds. The manifest is saved only after the last download, so an interrupted
        // update is detected again against the old manifest on the next run.
        if (!Directory.Exists(m_CSVFilesPos))
        {
            Directory.CreateDirectory(m_CSVFilesPos);
        }

        // The download root is the configured base URL plus a suffix that GetServerCSVFilePath
        // chooses from the login server address. Every file URL below is built by appending a bare
        // file name to this root.
        string CSVServerIP = GetServerCSVFilePath(_netManager.m_LoginServerIP, m_CSVServerIP);
		
        // The manifest lists one file per line as index;hash;file name. The comparison below reads
        // these from fields 0, 1 and 2.
        string sHashPath = CSVServerIP + @"CSV_HASH.csv";

        // 다운로드 실패에 대한 메시지
        string delayMent = ExtensionTools.MyLanguageString("&1다운로드에 실패했습니다. 네트워크 환경을 확인해주십시오&&2Downloading Failed. Please Check your Network&");
		
        // Starts the manifest request immediately. The loop below waits for it while still letting
        // frames pass.
        WWW _serverHash = new WWW(sHashPath);		
		
		// Each pass first yields one frame, then checks error before isDone. A failed request is
		// replaced by a fresh one to the same URL, and the failure message is shown again on every
		// failure. Only a finished request without an error ends the loop, and there is no attempt
		// limit.
		while (true)
        {
            yield return null;
		
			if( _serverHash.error != null )
			{
				_serverHash = new WWW(sHashPath);
				_netManager.m_UIManager.SystemMentClient(delayMent);
			} 
			else if(_serverHash.isDone)
			{
				break;
			}
        }

        //Get local CSV FileHash
        string[] localHashFile;

	        // When the local manifest is absent, an empty file is written and the local lines
	        // become a single empty string. That leaves no local row to compare against, so every
	        // server file goes onto the download list.
	        string filepath = m_CSVFilesPos + @"CSV_HASH.csv";
	        
	        if(File.Exists(filepath))
	        {
	        	// Reads the saved manifest with the same line splitting used for the tables.
	        	localHashFile = ReadCSVFile("CSV_HASH.csv");
	        }
	        else
	        {
	        	// Creates an empty manifest so that a file exists from now on. It is overwritten
	        	// with the server text once all downloads finish.
	        	ReWriteTextFile(m_CSVFilesPos + @"CSV_HASH.csv", string.Empty);
	        	localHashFile = new string[1];
	        	localHashFile[0] = string.Empty;
	        }
        
        // Carriage returns are removed before splitting on line feeds, so manifests with either
        // line ending split the same way. A trailing line feed leaves an empty last element, which
        // the loop below never reads.
        string[] serverHashFile = _serverHash.text.Replace("\r", string.Empty).Split('\n');

        //Compare Each Files(file's name <-> hash)     
        List<int> changedList = new List<int>();

        // Maps each server file index to its file name for the download step. A repeated index in
        // the manifest makes Add throw and ends the coroutine.
        Dictionary<int, string> CSVFileNames = new Dictionary<int, string>();
        // Rows are compared by line position, not by the index in field 0, so both manifests must
        // list the files in the same order. A row inserted on the server shifts every later
        // comparison and marks those files as changed.
        for (int a = 0; a < serverHashFile.Length - 1; a++)
        {
            string[] localHashText;
        	
            // The local side is read only while it still has a line at this position, excluding
            // its last element. With three local lines, the last one empty, positions 0 and 1 are
            // compared. Position 2 onward gets an empty two-element array whose null hash never
            // equals a server hash, so those files are marked changed.
            if((localHashFile.Length - 1) > a)
            {
            	localHashText = localHashFile[a].Split(';');
            }
            else
            {
            	localHashText = new string[2];
            }
            
            string[] serverHashText = serverHashFile[a].Split(';');

            // int.Parse throws on a non-numeric index field. That ends the coroutine before any
            // download or manifest write.
            int fileIndex = int.Parse(serverHashText[0]);

            // A file is scheduled when its hash differs from the local line at the same position.
            // It is also scheduled when the hash matches but the file itself is gone from the
            // local folder.
            if (localHashText[1] != serverHashText[1])
            {
                changedList.Add(fileIndex);
            }
            else if (!File.Exists(m_CSVFilesPos + serverHashText[2]))
            {
                changedList.Add(fileIndex);
            }

            CSVFileNames.Add(fileIndex, serverHashText[2]);
        }

        //Download Changed files
        for (int a = 0; a < changedList.Count; a++)
        {
            string serverfileName;
            // Names that carry any directory part are skipped, because Path.GetFileName then
            // returns something different. As a result, every download is written directly inside
            // the local folder.
            if (!CSVFileNames.TryGetValue(changedList[a], out serverfileName) || Path.GetFileName(serverfileName) != serverfileName)
            {
                continue;
            }

                // Yielding the WWW object suspends the coroutine until the request completes, so
                // files are fetched one at a time.
                WWW CSVFile = new WWW(CSVServerIP + serverfileName);
                yield return CSVFile;

	            // On error the counter is stepped back, so the loop's increment lands on the same
	            // position and the same file is requested again. The failure message is shown each
	            // time, and there is no retry limit.
	            if( CSVFile.error != null )
	            {
					a--;
					_netManager.m_UIManager.SystemMentClient(delayMent);
	            } 
				else
				{	
					// The downloaded text replaces the local file whole. Progress is the position
					// before the increment divided by the list length, so with four files the bar
					// receives 0, 0.25, 0.5 and 0.75.
					ReWriteTextFile(m_CSVFilesPos + serverfileName, CSVFile.text);
					_netManager.m_UIManager.LoadingBarProgress((float)a / (float)changedList.Count);
	            }
        }

        // Writing the server manifest last records the new hashes only after every scheduled file
        // has been saved.
        ReWriteTextFile(m_CSVFilesPos + @"CSV_HASH.csv", _serverHash.text);
    }

    /// <summary>
    /// Returns the privacy-policy or terms-of-service table text with carriage returns stripped but
    /// lines left joined. Any other popup type, or a file not yet downloaded, yields string.Empty.
    /// </summary>
    public string GetCSVtext(NoticePopupType _text)
    {
        string filepath = string.Empty;
        switch (_text)
        {
            case NoticePopupType.Type_PrivacyPolicy:
                filepath = m_CSVFilesPos  + "PRIVACYPOLICY" + ".csv";
                break;
            case NoticePopupType.Type_TermsofService:
                filepath = m_CSVFilesPos  + "TERMSOFSERVICE" + ".csv";
                break;
        }

        if (!File.Exists(filepath))
            return string.Empty;

        return File.ReadAllText(filepath).Replace("\r", string.Empty);
    }
   
    /// <summary>
    /// Appends one of two single-letter suffixes to the base URL. The first is used when the login
    /// server address equals the literal compared here, the second for every other address.
    /// CSVUpdate uses the result as the prefix for the manifest and every file URL.
    /// </summary>
    string GetServerCSVFilePath(string IP, string _path)
    {
        string path = _path;
        if (IP == "203.0.113.20")
        {
			path = path + "R";
        }
        else 
        {
            path = path + "T";
        }

        return path;
    }

    /// <summary>
    /// Replaces the file at the given path with the given text, creating it if it does not exist.
    /// It is used both for the manifest and for each downloaded table.
    /// </summary>
    void ReWriteTextFile(string _path, string _content)
    {
        if (File.Exists(_path))
        {
            File.Delete(_path);
        }
        File.WriteAllText(_path, _content);
    }

    /// <summary>
    /// Loads the item, property item, equip bonus option and purchase product tables through
    /// DataTableSetting, so each row type parses its own fields and supplies its own key. As with
    /// every loader here, the body runs only when the iterator is advanced, for example by
    /// StartCoroutine. It then completes within that first step, because its only yield is yield
    /// break.
    /// </summary>
    public IEnumerator CSVItemData()
    {
        string[] filenames = new string[] { "ITEM_INFO.csv", "PROPERTY_ITEM.csv", "EQUIP_BONUS_OPTION.csv", "PURCHASE_PRODUCTID.csv"};
        List<string[]> showColor = new List<string[]>();
        // ReadCSVFile appends one line array per name in the order given, so index 0 below is
        // ITEM_INFO.csv and index 3 is PURCHASE_PRODUCTID.csv. Reordering the names requires
        // reordering these lookups.
        ReadCSVFile(filenames, showColor);

        string[] _csvItemData = showColor[0];
        string[] _csvItemPropertyData = showColor[1];
        string[] _csvPropertyEquipBonusOption = showColor[2];
        string[] _csv_PurchaseProductID = showColor[3];

        // Each call adds one entry per row, skipping the last split element. A duplicate key
        // returned by GetKey throws.
        DataTableSetting<DB_GameItemData>(_csvItemData, m_ItamData);
        DataTableSetting<DB_GamePropertyItemData>(_csvItemPropertyData, m_PropertyItamData);
        DataTableSetting<DB_Equip_Bonus_Option>(_csvPropertyEquipBonusOption, m_PropertyEquipBonusOption);
        DataTableSetting<DB_PurchaseProductID>(_csv_PurchaseProductID, m_PurchaseProductID);

        yield break;
    }

    /// <summary>
    /// DB_SpellData, DB_CAData, DB_CCData, DB_Projectile, DB_VotData, DB_SpellObjectData
    /// </summary>
    /// <returns></returns>
    public IEnumerator CSVSpellData()
    {
        // The names are read in this order and indexed by position below. The order of the parse
        // loops matters more than the order of the files. CC and projectile rows are parsed first
        // because VOT rows look them up, VOT comes before spell objects, and all of them come
        // before the spell rows that reference them.
        string[] _filenames = new string[]{
				@"SPELL_CA.csv",
				@"SPELL_CC.csv",
				@"SPELL_PROJECTILE.csv",
				@"SPELL_VOT.csv",
				@"SPELL_OBJECT.csv",
				@"SPELL.csv",
				@"SPELL_TIME.csv",
				@"SPELL_OPTION.csv",
				@"SPELL_TREE.csv",
				@"MODEL_SPELL_ANIMATION.csv",
		};

        List<string[]> texts = new List<string[]>();
        ReadCSVFile(_filenames, texts);

        string[] _CA = texts[0];
        string[] _CC = texts[1];
        string[] _Projectile = texts[2];
        string[] _Vot = texts[3];
        string[] _SpellObject = texts[4];
        string[] _Spell = texts[5];
        string[] _SpellAnimTime = texts[6];
        string[] _SpellOption = texts[7];
        string[] _SpellTree = texts[8];
        string[] _SpellAnimation = texts[9];

        //CA
        for (int a = 0; a < _CA.Length - 1; ++a)
        {
            // Column 3 is not read in this table or in the CC, projectile, VOT, spell object and
            // spell tables below. The fields used start at column 4 or later.
            string[] _rowText = _CA[a].Split(';');

            DB_CAData data;
            data = new DB_CAData();

            data.Idx = int.Parse(_rowText[0]);
            data.ESIdx = int.Parse(_rowText[1]);
            data.EIdx = int.Parse(_rowText[2]);

            data.Kind = int.Parse(_rowText[4]);  
            data.Value = int.Parse(_rowText[5]);
           
            m_CAData.Add(data.Idx, data);
        }

        //CC
        for (int a = 0; a < _CC.Length - 1; ++a)
        {
            string[] _rowText = _CC[a].Split(';');

            DB_CCData data = new DB_CCData();

            data.Idx = int.Parse(_rowText[0]);
            data.ESIdx = int.Parse(_rowText[1]);
            data.EIdx = int.Parse(_rowText[2]);

            data.Kind = int.Parse(_rowText[4]);
            // Time, apply percent, wake percent and value are read as longs. Column 6 is not read.
            data.Time = long.Parse(_rowText[5]);
            data.ApplyPercent = long.Parse(_rowText[7]);
            data.WakePercent = long.Parse(_rowText[8]);
            data.Value = long.Parse(_rowText[9]);

            m_CCData.Add(data.Idx, data);
        }

        //Projectile
        for (int a = 0; a < _Projectile.Length - 1; ++a)
        {
            string[] _rowText = _Projectile[a].Split(';');

            DB_Projectile data = new DB_Projectile();

            data.Idx = int.Parse(_rowText[0]);
            data.ESIdx = int.Parse(_rowText[1]);
            data.EIdx = int.Parse(_rowText[2]);

            data.ProjectileCount = int.Parse(_rowText[4]);
            data.ProjectileOnceTime = long.Parse(_rowText[5]);
            data.ProjectileSpeed = long.Parse(_rowText[6]);
            data.AttackWaitTime = long.Parse(_rowText[7]);

            m_ProjectileData.Add(data.Idx, data);
        }

        //Vot
        for (int a = 0; a < _Vot.Length - 1; ++a)
        {
            string[] _rowText = _Vot[a].Split(';');

            DB_VOTData data = new DB_VOTData();
            data.Idx = int.Parse(_rowText[0]);
            data.ESIdx = int.Parse(_rowText[1]);
            data.EIdx = int.Parse(_rowText[2]);

            data.TargetKind = int.Parse(_rowText[4]);
            data.AttachKind = int.Parse(_rowText[5]);
            data.StanceKind = int.Parse(_rowText[6]);
            data.UniqueKind = int.Parse(_rowText[8]);
            data.UniqueValue = long.Parse(_rowText[9]);
            data.OnceTickTime = long.Parse(_rowText[10]);
            data.ValidTickCount = int.Parse(_rowText[11]);
            data.Trait1 = int.Parse(_rowText[12]);
            data.TraitValue1 = long.Parse(_rowText[13]);
            data.Trait2 = int.Parse(_rowText[14]);
            data.TraitValue2 = long.Parse(_rowText[15]);
            data.ApplyPercent = long.Parse(_rowText[16]);
            data.ApplyDamage = int.Parse(_rowText[17]);

            // A reference is stored only when the id in the column exists in an already filled
            // table. An id with no matching row leaves the field unset rather than failing.
            DB_CCData cc;
            if ( m_CCData.TryGetValue( int.Parse(_rowText[18]), out cc ) )
            {
                data.ApplyCC = cc;
            }

            DB_Projectile pro;
            if ( m_ProjectileData.TryGetValue( int.Parse(_rowText[19]), out pro ) )
            {
                data.ApplyProjectile = pro;
            }

            // The CC table is searched a second time for the tick CC column, reusing the out
            // variable. A miss here leaves ApplyTickCC unset even though ApplyCC may be set.
            if (m_CCData.TryGetValue(int.Parse(_rowText[20]), out cc))
            {
                data.ApplyTickCC = cc;
            }

            data.ApplyPilotEnemy = int.Parse(_rowText[21]);
            data.ApplyPilotAlliance = int.Parse(_rowText[22]);
            data.ApplyPilotGather = int.Parse(_rowText[23]);
            data.isSaveServerOnLogout = int.Parse(_rowText[24]);
            data.Info = _rowText[25];

            m_VOTData.Add(data.Idx, data);
        }

        //SpellObject
        for (int a = 0; a < _SpellObject.Length - 1; ++a)
        {
            // Columns 3 to 9 are not read. The spell object fields start at column 10.
            string[] _rowText = _SpellObject[a].Split(';');

            DB_SpellObjectData data = new DB_SpellObjectData();
            data.Idx = int.Parse(_rowText[0]);
            data.ESIdx = int.Parse(_rowText[1]);
            data.EIdx = int.Parse(_rowText[2]);

            data.UniqueKind = int.Parse(_rowText[10]);
            data.UniqueValue = int.Parse(_rowText[11]);
            data.LifeInfo = int.Parse(_rowText[12]);
            data.MoveInfo = int.Parse(_rowText[13]);
            data.InstallMaxCount = int.Parse(_rowText[14]);
            data.ObjectOnceTickTime = long.Parse(_rowText[15]);
            data.ObjectValidTickCount = int.Parse(_rowText[16]);

            data.ApplyDamage = int.Parse(_rowText[17]);

            DB_CCData cc;
            if ( m_CCData.TryGetValue( int.Parse(_rowText[18]), out cc ) )
            {
                data.ApplyCC = cc;
            }

            DB_VOTData vot;
            // This lookup works because the VOT loop above has already finished. Moving this loop
            // before it would leave every ApplyVOT unset.
            if ( m_VOTData.TryGetValue( int.Parse(_rowText[19]), out vot ) )
            {
                data.ApplyVOT = vot;
            }

            DB_Projectile pro;
            if ( m_ProjectileData.TryGetValue( int.Parse(_rowText[20]), out pro ) )
            {
                data.ApplyProjectile = pro;
            }

            data.Info = _rowText[21];

            m_SpellObjectData.Add(data.Idx, data);
        }

        //Spell
        for (int a = 0; a < _Spell.Length - 1; ++a)
        {
            // Spell rows come last because columns 33 to 38 reference spell objects, CC, CA, two
            // VOT entries and a projectile in the tables filled above.
            string[] _rowText = _Spell[a].Split(';');

            DB_SpellData data = new DB_SpellData();
            data.Idx = int.Parse(_rowText[0]);
            data.ESIdx = int.Parse(_rowText[1]);
            data.EIdx = int.Parse(_rowText[2]);

            data.RequiredLevel = int.Parse(_rowText[4]);
            data.RequiredClass = int.Parse(_rowText[5]);
            data.CastKind = int.Parse(_rowText[6]);
            data.TargetKind = int.Parse(_rowText[7]);
            data.MoveCancelKind = int.Parse(_rowText[8]);
            data.BattleCancelKind = int.Parse(_rowText[9]);
            data.UniqueKind = int.Parse(_rowText[10]);
            data.UniqueValue = long.Parse(_rowText[11]);
            data.NeedRightWeapon = int.Parse(_rowText[12]);
            data.NeedLeftWeapon = int.Parse(_rowText[13]);
            data.CastDistance = long.Parse(_rowText[14]);
            data.CastTargetSelf = int.Parse(_rowText[15]);
            data.CastPriceValue = long.Parse(_rowText[16]);
            data.CastingOnceTickTime = long.Parse(_rowText[17]);
            data.CastingValidTickTime = int.Parse(_rowText[18]);
            data.CastingTime = long.Parse(_rowText[19]);
            data.CastedCooldown = long.Parse(_rowText[20]);
            data.CastedRangeAttackDistance = long.Parse(_rowText[21]);
            data.CastedRangeAttackPlagueCount = int.Parse(_rowText[22]);
            data.CastedOncePlagueTargetCount = int.Parse(_rowText[23]);
            data.CastedOncePlaguePercent = long.Parse(_rowText[24]);
            data.IsUseSpellCStatusDead = int.Parse(_rowText[25]);
            data.IsUseSpellTargetDead = int.Parse(_rowText[26]);
            data.MoseConsumeAllplagueCount = int.Parse(_rowText[27]);
            data.IsAffectedByGlobalCooldown = int.Parse(_rowText[28]);
            data.IsAffectedByCastCount = int.Parse(_rowText[29]);
            data.IsAffectedByMoveCount = int.Parse(_rowText[30]);
            data.ApplyBattleStance = int.Parse(_rowText[31]);
            data.ApplyDamage = int.Parse(_rowText[32]);

            DB_SpellObjectData spellobject;
            if (m_SpellObjectData.TryGetValue(int.Parse(_rowText[33]), out spellobject))
                data.ApplyObject = spellobject;

            DB_CCData cc;
            if (m_CCData.TryGetValue(int.Parse(_rowText[34]), out cc))
                data.ApplyCC = cc;

            DB_CAData ca;
            if (m_CAData.TryGetValue(int.Parse(_rowText[35]), out ca))
                data.ApplyCA = ca;

            DB_VOTData vot;
            if (m_VOTData.TryGetValue(int.Parse(_rowText[36]), out vot))
                data.ApplyVOT1 = vot;

            // The second VOT column reuses the same variable. A miss leaves ApplyVOT2 unset, while
            // ApplyVOT1 keeps what the previous lookup found.
            if (m_VOTData.TryGetValue(int.Parse(_rowText[37]), out vot))
                data.ApplyVOT2 = vot;

            DB_Projectile pro;
            if (m_ProjectileData.TryGetValue(int.Parse(_rowText[38]), out pro ))
                data.ApplyProjectile = pro;

            data.Name = _rowText[39];
            data.Info = _rowText[40];
            data.Mastery = _rowText[41];
            data.RequiredStance = int.Parse(_rowText[42]);
            m_SpellData.Add(data.Idx, data);
        }

        //SpellAnimTime
        for (int a = 0; a < _SpellAnimTime.Length - 1; ++a)
        {
            string[] _rowText = _SpellAnimTime[a].Split(';');

            DB_SpellAnimTime data;
            data = new DB_SpellAnimTime();

            int val1 = int.Parse(_rowText[0]);
            int val2 = int.Parse(_rowText[1]);
            int val3 = int.Parse(_rowText[2]);

            // Packs three columns into one key as val1 * 10000 + val2 * 100 + val3, so 3, 2, 5
            // gives 30205. The packing stays unique only while val2 and val3 lie between 0 and 99.
            data.Idx = val1 * 10000 + val2 * 100 + val3;

            data.AnimTimes = new float[10];

            // Columns 3 to 12 fill the ten animation times, each divided by 10000, so 15000
            // becomes 1.5.
            for (int b = 3; b < 13; ++b)
            {
                data.AnimTimes[b - 3] = int.Parse(_rowText[b]) / 10000f;
            }

            m_SpellAnimTime.Add(data.Idx, data);
        }

        //SpellOption                
        for (int a = 0; a < _SpellOption.Length - 1; ++a)
        {
            string[] _rowText = _SpellOption[a].Split(';');

            DB_SpellOption data = new DB_SpellOption();
            data.Idx = int.Parse(_rowText[0]);
            data.UpgradeNumber = int.Parse(_rowText[1]); //UpgradeNumber
            data.SpellKind = int.Parse(_rowText[2]);
            data.AtlasKind = int.Parse(_rowText[3]);
            data.ImageName = _rowText[4];

            // Columns 5 to 8 become the four base values and columns 9 to 12 the four option
            // values. Column 13 is read only for the extra option below.
            data.BaseValues = new long[4] { long.Parse(_rowText[5]), long.Parse(_rowText[6]), long.Parse(_rowText[7]), long.Parse(_rowText[8]) };
            data.OptionValues = new long[4] { long.Parse(_rowText[9]), long.Parse(_rowText[10]), long.Parse(_rowText[11]), long.Parse(_rowText[12]) };

            data.BaseName = _rowText[14];
            data.BaseContext = _rowText[15];
            data.OptionName = _rowText[16];
            data.OptionContext = _rowText[17];

            m_SpellOption.Add(data.Idx, data);

            // A nonzero SpellKind also creates an extra-option entry keyed by that kind, holding
            // column 13. Two option rows with the same nonzero SpellKind make the second Add
            // throw.
            if ( data.SpellKind != 0 )
            {
                DB_SpellExtraOption option2 = new DB_SpellExtraOption();
                option2.Idx = data.SpellKind;
                option2.Arme = int.Parse( _rowText[13] );

                m_SpellExtraOption.Add(option2.Idx, option2);
            }
        }


        for (int a = 0; a < _SpellTree.Length - 1; ++a)
        {
            string[] _rowText = _SpellTree[a].Split(';');
            DB_Spell_Tree data = new DB_Spell_Tree();
            data.Idx = int.Parse(_rowText[0]);
            data.Class = int.Parse(_rowText[1]);
            data.Stance = int.Parse(_rowText[2]);
            data.Level = int.Parse(_rowText[3]);

            data.SpellKind = new int[3];
            data.SpellValueIndex = new int[3];
            data.SpellTermsIndex = new int[3];
            data.SpellTermsValue = new int[3];
            for (int b = 0; b < 3; ++b)
            {
                // Three groups of four columns start at column 4. Group 0 uses columns 4 to 7,
                // group 1 uses 8 to 11 and group 2 uses 12 to 15, followed by the score in column
                // 16.
                data.SpellKind[b] = int.Parse(_rowText[4 + b * 4]);
                data.SpellValueIndex[b] = int.Parse(_rowText[5 + b * 4]);
                data.SpellTermsIndex[b] = int.Parse(_rowText[6 + b * 4]);
                data.SpellTermsValue[b] = int.Parse(_rowText[7 + b * 4]);
            }
            data.PreviousSpellTotalScore = int.Parse(_rowText[16]);

            m_SpellTree.Add(data.Idx, data); 
        }

        for (int a = 0; a < _SpellAnimation.Length - 1; ++a)
        {
            string[] _rowText = _SpellAnimation[a].Split(';');

            DB_SpellAnimation data = new DB_SpellAnimation();
            //Modelindex + 공격모션 기준으로 만들어
            int t1, t2;
            t1 = int.Parse(_rowText[1]);
            t2 = int.Parse(_rowText[2]);
            // Column 1 is widened to long before the multiplication so the product does not
            // overflow int. Column 0 is not part of the key.
            data.Idx = t2 + (long)t1 * 100000000;
            data.skilluse = int.Parse(_rowText[3]);
            data.skillend = int.Parse(_rowText[4]);
            m_SpellAnimation.Add(data.Idx, data);
        }

        yield break;
    }


    /// <summary>
    /// Loads class and NPC spell lists and the trail tables. Trail settings are parsed into a local
    /// dictionary before the chain rows, because each chain row refers to up to five settings by
    /// index. The local dictionary is cleared at the end, while the chains keep their references to
    /// the setting objects.
    /// </summary>
    public IEnumerator CSVSpellList()
    {
        string[] _filenames = new string[]{
				@"INITSPELLLIST.csv",
				@"NPC_INITSPELLLIST.csv",
				@"SPELL_TRAIL_CHAIN.csv",
		        @"SPELL_TRAIL_SETTING.csv"
		};
        List<string[]> texts = new List<string[]>();
        // Index 2 is SPELL_TRAIL_CHAIN.csv and index 3 is SPELL_TRAIL_SETTING.csv, so the settings
        // at index 3 are parsed before the chains at index 2.
        ReadCSVFile(_filenames, texts);

        string[] _SpellList1 = texts[0];
        string[] _SpellList2 = texts[1];
        string[] _TrailChain = texts[2];
        string[] _TrailSetting = texts[3];

        //자신의 직업에 따른 InitSpellList
        for (int a = 0; a < _SpellList1.Length - 1; ++a)
        {
            string[] _rowText = _SpellList1[a].Split(';');
            List<ASpellSlot> spells = new List<ASpellSlot>();

            // Column 2 is the list key, and column 3 chooses which of the four dictionaries
            // receives the list.
            int tempSpellidx = int.Parse(_rowText[2]);
            
            int tempArrangIdx = int.Parse(_rowText[3]);

            // Spell Index INITSPELLLIST's Index;
            for (int b = 4, j = 14; b < j; b++)
            {
                // Ten slots are built, one per column from 4 to 13, each holding only a spell
                // index.
                ASpellSlot slot = new ASpellSlot();

                slot.SpellIdx = int.Parse(_rowText[b]);
                
                spells.Add(slot);
            }

            // Arrangement values other than 1 to 4 drop the row silently. A key already present in
            // the chosen dictionary makes Add throw.
            if (tempArrangIdx == 1)
                m_SpellLists1.Add(tempSpellidx, spells);
            else if (tempArrangIdx == 2)
                m_SpellLists2.Add(tempSpellidx, spells);
            else if (tempArrangIdx == 3)
                m_SpellLists3.Add(tempSpellidx, spells);
            else if (tempArrangIdx == 4)
                m_SpellLists4.Add(tempSpellidx, spells);
        }

        //NPC들에게 주어지는 spell들
        for (int a = 0; a < _SpellList2.Length - 1; ++a)
        {
            string[] _rowText = _SpellList2[a].Split(';');
            List<ASpellSlot> spells = new List<ASpellSlot>();

            // Spell Index NPC_INITSPELLLIST's Index;
            for (int b = 4, k = 4; b < 34; b += 3, ++k)
            {
                // Reads every third column from 4 up to 31 (4, 7, ..., 31), giving ten slots. The
                // columns in between are not read.
                ASpellSlot slot = new ASpellSlot();

                slot.SpellIdx = int.Parse(_rowText[b]);
                
                spells.Add(slot);
            }

            int tempIdx = int.Parse(_rowText[0]);

            // NPC lists share m_SpellLists1 with the class lists of arrangement 1, keyed here by
            // column 0.
            m_SpellLists1.Add(tempIdx, spells);
        }


        Dictionary<int, DB_TrailSetting> _tempTrailSettingDic = new Dictionary<int, DB_TrailSetting>();
        //Trail Setting Part
        for (int a = 0; a < _TrailSetting.Length - 1; ++a)
        {
            string[] _rowText = _TrailSetting[a].Split(';');
            DB_TrailSetting settingData = new DB_TrailSetting();
            settingData.Idx = int.Parse(_rowText[0]);

            Vector3 startPos;
            startPos = new Vector3();
            // Position and time columns go through SyncClient.JInt with GetFloat to become floats.
            // The four color columns below are 0 to 255 values divided by 255, so 128 becomes
            // about 0.502.
            startPos.x = new SyncClient.JInt((long)(int.Parse(_rowText[1])), true).GetFloat();
            startPos.y = new SyncClient.JInt((long)(int.Parse(_rowText[2])), true).GetFloat();
            startPos.z = new SyncClient.JInt((long)(int.Parse(_rowText[3])), true).GetFloat();
            settingData.StartPos = startPos;

            Vector3 endPos;
            endPos = new Vector3();
            endPos.x = new SyncClient.JInt((long)(int.Parse(_rowText[4])), true).GetFloat();
            endPos.y = new SyncClient.JInt((long)(int.Parse(_rowText[5])), true).GetFloat();
            endPos.z = new SyncClient.JInt((long)(int.Parse(_rowText[6])), true).GetFloat();
            settingData.EndPos = endPos;

            Color tempCol;
            tempCol = new Color();
            tempCol.r = float.Parse(_rowText[7]) / 255f;
            tempCol.g = float.Parse(_rowText[8]) / 255f;
            tempCol.b = float.Parse(_rowText[9]) / 255f;
            tempCol.a = float.Parse(_rowText[10]) / 255f;
            settingData.color = tempCol;
            settingData.StartTime = new SyncClient.JInt((long)(int.Parse(_rowText[11])), true).GetFloat();
            settingData.EndTime = new SyncClient.JInt((long)(int.Parse(_rowText[12])), true).GetFloat();
            
            settingData.MaxFrame = int.Parse(_rowText[13]);
            // Loads the material from the Skill/Trail/ resources folder using the name in column
            // 14. A missing asset, or one that is not a Material, leaves the field null because of
            // the as cast.
            settingData.material = Resources.Load("Skill/Trail/" + _rowText[14]) as Material;
              
            _tempTrailSettingDic.Add(settingData.Idx, settingData);
        }

        for (int a = 0; a < _TrailChain.Length - 1; ++a)
        {
            string[] _rowText = _TrailChain[a].Split(';');
            DB_TrailChain data = new DB_TrailChain();
            data.Idx = int.Parse(_rowText[0]);
            data.RACE = int.Parse(_rowText[1]);
            data.GENDER = int.Parse(_rowText[2]);
            data.CostumeIdx = int.Parse(_rowText[3]);
            data.RightLeft = int.Parse(_rowText[4]);
            data.SkillIdx = int.Parse(_rowText[5]);
            data.TRAILs = new DB_TrailSetting[5];
            // Columns 6 to 10 name up to five settings. An index with no setting leaves that slot
            // of the five-element array null.
            for (int b = 0; b < 5; ++b)
            {
                DB_TrailSetting setting;
                if(_tempTrailSettingDic.TryGetValue(int.Parse(_rowText[b + 6]), out setting))
                    data.TRAILs[b] = setting;         
            }

            long tempIdx = 0;

            // Rows with race and gender both 0 use SkillIdx * 10000000 + CostumeIdx * 10 +
            // RightLeft, so skill 5, costume 12 and side 1 give 50000121.
            if (data.RACE == 0 && data.GENDER == 0)
            {
                tempIdx = data.SkillIdx * 10000000L + data.CostumeIdx * 10 + data.RightLeft;
            }
            else
            {
                // Other rows use SkillIdx * 1000000000 + CostumeIdx * 10000 + RACE * 100 + GENDER
                // * 10 + RightLeft, since the divisions reduce 1000/10 and 1000/100 to 100 and 10.
                // Skill 5, costume 12, race 2, gender 1 and side 1 give 5000120211.
                tempIdx = data.SkillIdx * 1000000000L + data.CostumeIdx * 10000 + data.RACE * 1000 / 10 + data.GENDER * 1000 / 100 + data.RightLeft;
            }          

            // Two rows that produce the same packed key make Add throw.
            m_TrailChain.Add(tempIdx, data);
            
        }

        // Clearing drops only the local index. The chain rows keep the setting objects they
        // reference.
        _tempTrailSettingDic.Clear();

        yield break;
    }

    /// <summary>
    /// DB_ItemCostume, DB_ModelData
    /// </summary>
    public IEnumerator CSVCostumeData()
    {
        // Parses six resource tables. Here the numeric parsing of each row sits in a try block
        // whose catch logs the stack trace, the table name, the row number and the raw fields,
        // then moves on. A malformed numeric field therefore skips its row instead of aborting the
        // whole load.
        string[] filenames = new string[]
        {
            "ITEM_RESOURCE_NAME.csv",
            "MODEL_RESOURCE_NAME.csv",
            "ITEM_MOUNT_NAME.csv",
            "PROPERTY_PROVIDE_EQUIPITEM.csv",
            "MODEL_SIZE.csv",
            "MODEL_COSTUMIZE.csv",
        };

        List<string[]> texts = new List<string[]>();

        ReadCSVFile( filenames, texts );

        // Positions follow the file name array above: 0 is item resources and 5 is model
        // customization.
        string[] costumeData = texts[0];
        string[] modelNameData = texts[1];
        string[] mountData = texts[2];
        string[] provideEquipItemData = texts[3];
        string[] modelsizeData = texts[4];
        string[] modelCustomData = texts[5];

        for (int a = 0; a < costumeData.Length - 1; ++a)
        {
            string[] _rowText = costumeData[a].Split(';');

            DB_ItemCostume data;
            data = new DB_ItemCostume();
            try
            {

                // Only the index and kind are inside the try. The six name columns from 2 to 7 are
                // copied after it.
                data.Index = int.Parse(_rowText[0]);
                data.Kind = int.Parse(_rowText[1]);
                
            }
            catch ( System.Exception e )
            {
                Debug.Log( e.StackTrace );

                Debug.Log( "ITEM_RESOURCE_NAME : Line " + a );
                Debug.Log( "Index : " + _rowText[0] );
                Debug.Log( "Kind : " + _rowText[1] );

                continue;
            }

            
            data.Haroo_Male = _rowText[2];
            data.Haroo_FeMale = _rowText[3];
            data.Turk_Male = _rowText[4];
            data.Turk_FeMale = _rowText[5];
            data.Human_Male = _rowText[6];
            data.Human_Female = _rowText[7];

            m_CostumeData.Add(data.Index, data);
        }

        for ( int i = 0; i < modelNameData.Length - 1; ++i )
        {
            string[] _rowText = modelNameData[i].Split( ';' );

            DB_ModelData data = new DB_ModelData();

            // A running column counter walks columns 0 to 7: index, name, three camera position
            // values and three camera rotation values. The six camera values are converted through
            // JInt and GetFloat.
            int index = 0;
            
            try
            {
                data.m_Index = int.Parse( _rowText[index] ); 
                ++index;

                data.m_Name = _rowText[index];
                ++index;

                Vector3 cameraPos;
                cameraPos = new Vector3();
                cameraPos.x = new JInt( int.Parse( _rowText[index] ), true ).GetFloat();
                ++index;
                cameraPos.y = new JInt( int.Parse( _rowText[index] ), true ).GetFloat();
                ++index;
                cameraPos.z = new JInt( int.Parse( _rowText[index] ), true ).GetFloat();
                ++index;
                data.CameraPos = cameraPos;

                Vector3 cameraRot;
                cameraRot = new Vector3();
                cameraRot.x = new JInt( int.Parse( _rowText[index] ), true ).GetFloat();
                ++index;
                cameraRot.y = new JInt( int.Parse( _rowText[index] ), true ).GetFloat();
                ++index;
                cameraRot.z = new JInt( int.Parse( _rowText[index] ), true ).GetFloat();
                data.CameraRot = cameraRot;
            }
            catch ( System.Exception e )
            {
                Debug.Log( e.StackTrace );

                Debug.Log( "MODEL_RESOURCE_NAME : Line " + i );
                Debug.Log( "Index : " + _rowText[0] );
                Debug.Log( "cameraPos : " + _rowText[2] + "/" + _rowText[3] + "/" + _rowText[4] );
                Debug.Log( "cameraRot : " + _rowText[5] + "/" + _rowText[6] + "/" + _rowText[7] );

                continue;
            }
            
            m_ModelNameData.Add(data.m_Index, data);
        }

        for ( int i = 0; i < mountData.Length - 1; ++i )
        {
            string[] _rowText = mountData[i].Split( ';' );

            DB_MountData data;
            data = new DB_MountData();

            try
            {
                data.m_Index = int.Parse( _rowText[0] );
                data.m_ModelIdx = int.Parse( _rowText[1] );

                // Scale columns are divided by 10000, so 10000 gives a scale of 1 and 12500 gives
                // 1.25.
                data.m_ScaleX = int.Parse( _rowText[2] ) / 10000f;
                data.m_ScaleY = int.Parse( _rowText[3] ) / 10000f;
                data.m_ScaleZ = int.Parse( _rowText[4] ) / 10000f;
            }
            catch ( System.Exception e )
            {
                Debug.Log( e.StackTrace );

                Debug.Log( "ITEM_MOUNT_NAME : Line " + i );
                Debug.Log( "Index : " + _rowText[0] );
                Debug.Log( "ModelIdx : " + _rowText[1] );
                Debug.Log( "Scale : " + _rowText[2] + "/" + _rowText[3] + "/" + _rowText[4] );
                continue;
            }

            m_MountData.Add(data.m_Index, data);
        }

        for ( int i = 0; i < provideEquipItemData.Length - 1; ++i )
        {
            string[] _rowText = provideEquipItemData[i].Split( ';' );

            DB_Provide_EquipItem itemIdx = new DB_Provide_EquipItem();

            try
            {
                // Column 1 is skipped. Columns 2 to 12 give the class and ten equipment slot item
                // indices.
                itemIdx.Idx = int.Parse( _rowText[0] );
                itemIdx.Class = int.Parse( _rowText[2] );
                itemIdx.Head = int.Parse( _rowText[3] );
                itemIdx.Chest = int.Parse( _rowText[4] );
                itemIdx.Shoulder = int.Parse( _rowText[5] );
                itemIdx.RightHand = int.Parse( _rowText[6] );
                itemIdx.LeftHand = int.Parse( _rowText[7] );
                itemIdx.Neck = int.Parse( _rowText[8] );
                itemIdx.Finger = int.Parse( _rowText[9] );
                itemIdx.SecRightHand = int.Parse( _rowText[10] );
                itemIdx.SecLeftHand = int.Parse( _rowText[11] );
                itemIdx.Back = int.Parse( _rowText[12] );
            }
            catch ( System.Exception e )
            {
                Debug.Log( e.StackTrace );

                Debug.Log( "PROPERTY_PROVIDE_EQUIPITEM : Line " + i );
                Debug.Log( "Index : " + _rowText[0] );
                Debug.Log( "Class : " + _rowText[2] );
                Debug.Log( "Head : " + _rowText[3] );
                Debug.Log( "Chest : " + _rowText[4] );
                Debug.Log( "Shoulder : " + _rowText[5] );
                Debug.Log( "Rhand : " + _rowText[6] );
                Debug.Log( "Lhand : " + _rowText[7] );
                Debug.Log( "Neck : " + _rowText[8] );
                Debug.Log( "FInger : " + _rowText[9] );
                Debug.Log( "SecRhand : " + _rowText[10] );
                Debug.Log( "SecLhand : " + _rowText[11] );
                Debug.Log( "Back : " + _rowText[12] );
                continue;
            }

            m_ProvideEquipItem.Add(itemIdx.Idx, itemIdx);
        }

        for (int i = 0; i < modelsizeData.Length - 1; ++i)
        {
            string[] _rowText = modelsizeData[i].Split(';');

            try
            {
                int model = int.Parse(_rowText[0]);
                // Sizes are columns 2 to 4 divided by 10000, and column 1 is not read. The Add
                // sits inside the try, so a duplicate model index is logged like a parse failure
                // and that row is dropped.
                float sizex = int.Parse(_rowText[2]) / 10000f;
                float sizey = int.Parse(_rowText[3]) / 10000f;
                float sizez = int.Parse(_rowText[4]) / 10000f;

                Vector3 vec = new Vector3(sizex, sizey, sizez);

                m_ModelSize.Add(model, vec);
            }
            catch ( System.Exception e )
            {
                Debug.Log( e.StackTrace );

                Debug.Log( "MODEL_SIZE : Line " + i );
                Debug.Log( "Index : " + _rowText[0] );
                Debug.Log( "SIze : " + _rowText[2] + "/" + _rowText[3] + "/" + _rowText[4] );
            }
        }

        for (int i = 0; i < modelCustomData.Length - 1; ++i)
        {
            string[] _rowText = modelCustomData[i].Split(';');
            try
            {
                int _idmodel = int.Parse(_rowText[0]);
                int _idtype = int.Parse(_rowText[1]);
                int _idcostum = int.Parse(_rowText[2]);
                // The base key packs model and type as model * 100000 + type * 1000 in long
                // arithmetic, so model 7 and type 3 give 703000. The costume index is added
                // afterwards, so costume 2 gives the full key 703002. The packing stays distinct
                // only while type is below 100 and costume below 1000.
                long _idKey = _idmodel * 100000L + _idtype * 1000;

                //Client rev212 changecode: 하루 3, 4번 잘못된 데이타가 들어온 컴포넌트가 콜렉션 안에 중복되는 오류
                if (m_CostumizeCount.ContainsKey(_idKey))
                {
                    // Removing and re-adding raises the count for this base key by one. A new base
                    // key starts at 1.
                    int _capa = m_CostumizeCount[_idKey];
                    m_CostumizeCount.Remove(_idKey);
                    m_CostumizeCount.Add(_idKey, _capa + 1);
                }
                else m_CostumizeCount.Add(_idKey, 1);
                _idKey = _idKey + _idcostum;
		
                m_Costumize.Add(_idKey, _rowText[3]);
            }
            catch ( System.Exception e )
            {
                Debug.Log(e.StackTrace);
                Debug.Log("MODEL_COSTUMIZE : Line " + i);
                Debug.Log("model : " + _rowText[0]);
                Debug.Log("type : " + _rowText[1]);
                Debug.Log("costum : " + _rowText[2]);
                Debug.Log("name : " + _rowText[3]);
            }
        }

        yield break;
    }

    /// <summary>
    /// Reads three files directly, then parses quest locations first, quests that link to those
    /// locations second, and parchment rows last. Text columns holding several lines are split on
    /// the ‧ character into arrays.
    /// </summary>
    public IEnumerator CSVQuestInfo()
    {
        string filename = m_CSVFilesPos + @"DATA_QUEST_LOCATION.csv";
        string questfilename = m_CSVFilesPos + @"PARCHMENT_QUEST.csv";
        string parchfilename = m_CSVFilesPos + @"PARCHMENT.csv";

        // All three files are read before parsing begins, so a missing file makes File.ReadAllText
        // throw before any table is filled.
        string[] _csvTableQuestLocation = File.ReadAllText(filename).Replace("\r", string.Empty).Split('\n');
        string[] _csvTableQuestInfo = File.ReadAllText(questfilename).Replace("\r", string.Empty).Split('\n');
        string[] _csvTableParchMent = File.ReadAllText(parchfilename).Replace("\r", string.Empty).Split('\n');

        {
            string[] _rowText;

            for (int a = 0; a < _csvTableQuestLocation.Length - 1; ++a)
            {
                _rowText = _csvTableQuestLocation[a].Split(';');

                DB_QuestLocation questLocationData = new DB_QuestLocation();

                questLocationData.m_Idx = int.Parse(_rowText[0]);

                // The division is integer division on long before the float conversion, so
                // 12345678 becomes 1234 and the fraction is dropped. The angle below is truncated
                // the same way.
                long x = long.Parse(_rowText[1]) / 10000;
                long y = long.Parse(_rowText[2]) / 10000;
                questLocationData.m_Position = new Vector2((float)x, (float)y);

                questLocationData.m_Angle = long.Parse(_rowText[3]) / 10000;
                // The two scale columns are converted through JInt and GetFloat rather than
                // divided.
                questLocationData.m_Scale = new Vector2(new JInt(long.Parse(_rowText[4]), true).GetFloat(), new JInt(long.Parse(_rowText[5]), true).GetFloat() );
                m_LocationData.Add(questLocationData.m_Idx, questLocationData);

            }
        }

        for (int i =0; i< _csvTableQuestInfo.Length -1; i++)
        {
            string[] rowText = _csvTableQuestInfo[i].Split(';');

            QuestInfo _questInfo = new QuestInfo();

            _questInfo.m_Idx = int.Parse(rowText[0]);
            _questInfo.m_Updated = int.Parse(rowText[1]);
            _questInfo.m_RequireCamp = int.Parse(rowText[2]);
            _questInfo.m_RequireRace = int.Parse(rowText[3]);
            _questInfo.m_RequireClass = int.Parse(rowText[4]);
            _questInfo.m_RequireLevel = int.Parse(rowText[5]);
            _questInfo.m_RequireQuest = int.Parse(rowText[6]);
            _questInfo.m_RoomMinorKind = int.Parse(rowText[7]);
            _questInfo.m_QuestKind = int.Parse(rowText[8]);

            // Start, doing and end positions take three columns each, from 9 to 17, converted
            // through JInt and GetFloat.
            Vector3 questStartPos = new Vector3( new JInt(long.Parse(rowText[9]), true).GetFloat(), new JInt(long.Parse(rowText[10]), true).GetFloat(), new JInt(long.Parse(rowText[11]), true).GetFloat() );

            Vector3 questDoingPos = new Vector3( new JInt(long.Parse(rowText[12]), true).GetFloat(), new JInt(long.Parse(rowText[13]), true).GetFloat(), new JInt(long.Parse(rowText[14]), true).GetFloat() );

            Vector3 questEndPos = new Vector3( new JInt(long.Parse(rowText[15]), true).GetFloat(), new JInt(long.Parse(rowText[16]), true).GetFloat(), new JInt(long.Parse(rowText[17]), true).GetFloat() );

            _questInfo.m_QuestStartPos = questStartPos;
            _questInfo.m_QuestDoingPos = questDoingPos;
            _questInfo.m_QuestEndPos = questEndPos;

            _questInfo.m_QuestStartNpc = int.Parse( rowText[18] );
            _questInfo.m_QuestEndNpc = int.Parse( rowText[19] );

            // Splitting on ‧ turns one column into several description lines. A column without the
            // character gives a one-element array.
            string[] rewardSplit = rowText[20].Split('‧');
            _questInfo.m_RewardDescription = new string[rewardSplit.Length];
            for (int n = 0; n < rewardSplit.Length; n++)
            {
                _questInfo.m_RewardDescription[n] = rewardSplit[n];
            }

            _questInfo.m_RewardEXP = long.Parse( rowText[21] );
            _questInfo.m_RewardGold = long.Parse( rowText[22] );


            _questInfo.m_MissionKind = new int[4];
            _questInfo.m_MisstionValue = new int[4];
            _questInfo.m_MisstionPercent = new long[4];
            _questInfo.m_MisstionCont = new int[4];
            _questInfo.m_MisstionMent = new string[4][];


            _questInfo.m_RewardClass = new int[6];
            _questInfo.m_RewardValue = new int[6];
            _questInfo.m_RewardCont = new int[6];

            // One loop fills both groups. The four missions use five columns each from column 23,
            // so mission 3 uses 38 to 42. The six rewards use three columns each from column 43,
            // so reward 5 uses 58 to 60.
            for ( int j =0; j < 6; j++)
            {
                if ( j < 4)
                {
                    _questInfo.m_MissionKind[j] = int.Parse( rowText[23 + j*5] );
                    _questInfo.m_MisstionValue[j] = int.Parse( rowText[24 + j*5] );
                    _questInfo.m_MisstionPercent[j] = long.Parse( rowText[25 + j*5] );
                    _questInfo.m_MisstionCont[j] = int.Parse( rowText[26 + j*5] );

                    string[] misstionSplit = rowText[27 + j*5].Split('‧');
                    _questInfo.m_MisstionMent[j] = new string[misstionSplit.Length];
                    for (int n = 0; n < misstionSplit.Length; n++)
                    {
                        _questInfo.m_MisstionMent[j][n] = misstionSplit[n];
                    }
                }

                _questInfo.m_RewardClass[j] = int.Parse( rowText[43 + j*3] );
                _questInfo.m_RewardValue[j] = int.Parse( rowText[44 + j*3] );
                _questInfo.m_RewardCont[j] = int.Parse( rowText[45 + j*3] );
            }

            _questInfo.m_Locations = new DB_QuestLocation[3];

            // Columns 61 to 63 name up to three locations. A 0, or an index with no location,
            // leaves that slot null.
            for ( int j =0; j < 3; j++)
            {
                int idx = int.Parse( rowText[61 + j] );
                if ( idx == 0 ) continue;

                DB_QuestLocation location;

                if ( m_LocationData.TryGetValue( idx, out location ) == false ) continue;

                _questInfo.m_Locations[j] = location;
            }


            // Column 64 holds the quest's text.
            _questInfo.m_QuestInfo = rowText[64];

            m_QuestData.Add( _questInfo.m_Idx,  _questInfo);
        }

        for (int i =0; i< _csvTableParchMent.Length -1; i++)
        {
            string[] rowText = _csvTableParchMent[i].Split(';');

            QuestParchMent _questInfo = new QuestParchMent();

            _questInfo.m_Idx = int.Parse(rowText[0]);
            _questInfo.m_Updated = int.Parse(rowText[1]);
            _questInfo.m_TaskKind = int.Parse(rowText[2]);
            _questInfo.m_TaskIdx = int.Parse(rowText[3]);
            _questInfo.m_Name = rowText[4];
            string[] splitName = rowText[5].Split('‧');
            _questInfo.m_Description = new string[splitName.Length];
            for (int n = 0; n < splitName.Length; n++)
            {
                _questInfo.m_Description[n] = splitName[n];
            }

            // Fifty integers are read in order from columns 6 to 55.
            _questInfo.m_HyPerParchMent = new int[50];
            for ( int j =0; j < 50 ; j++)
            {
                _questInfo.m_HyPerParchMent[j] = int.Parse(rowText[j+6]);
            }

            m_ParchMentData.Add( _questInfo.m_Idx,  _questInfo);
        }

        yield break;
    }

    /// <summary>
    /// Builds effect and sound entries first, then chain effects that point at them, then battle,
    /// hit and crowd control effects that point at chains. The effect and chain tables are local
    /// and are cleared once no later step needs them. The public tables keep references to their
    /// objects.
    /// </summary>
    public IEnumerator CSVEffectSoundData()
    {
        string[] filenames = new string[]
        {
            "EFFECT_SOUND.csv",
            "CHAIN_EFFECT.csv",
            "BATTLE_EFFECT.csv",
            "CC_EFFECT.csv",
            "BEHIT_EFFECT.csv",
            "INSTRUMENT_SOUND.csv"
        };
        List<string[]> texts = new List<string[]>();
        ReadCSVFile( filenames, texts );

        string[] _csvEffectSound = texts[0];
        string[] _csvChainEffect = texts[1];
        string[] _csvBattleEffect = texts[2];
        string[] _csvCCEffect = texts[3];
        string[] _csvBeHitEffect = texts[4];
        string[] _csvInstrumentSound = texts[5];
        
        string data = null;
        string[] stringsSplit = null;

        Dictionary<int, DB_EffectSound> effectDictionary = new Dictionary<int, DB_EffectSound>();
        for ( int i = 0; i < _csvEffectSound.Length - 1; ++i )
        {
            data = _csvEffectSound[i];
            stringsSplit = data.Split( ';' );

            DB_EffectSound effectSound = new DB_EffectSound();
            effectSound.INDEX = int.Parse( stringsSplit[0] );
            effectSound.KIND = int.Parse( stringsSplit[1] );
            effectSound.STARTPOS = int.Parse( stringsSplit[2] );
            effectSound.ENDPOS = int.Parse( stringsSplit[3] );
            effectSound.MOVEPATTERN = int.Parse( stringsSplit[4] );
            // Amplitude, velocity and delete delay are divided by 10000, so 5000 gives 0.5.
            effectSound.AMPLITUDE = int.Parse( stringsSplit[5] ) / 10000f;
            effectSound.VELOCITY = int.Parse( stringsSplit[6] ) / 10000f;
            effectSound.DELETEDELAY = int.Parse( stringsSplit[7] ) / 10000f;
            effectSound.NAME = stringsSplit[8];
                effectDictionary.Add( effectSound.INDEX, effectSound );
        }

        // The first pass over chain rows fills each chain's six effect slots from the odd columns
        // 1 to 11 and its six sound slots from the even columns 2 to 12. An unmatched index leaves
        // its slot untouched.
        Dictionary<int, DB_ChainEffect> chainTempDictionary = new Dictionary<int, DB_ChainEffect>();
        for ( int i = 0; i < _csvChainEffect.Length - 1; ++i )
        {
            data = _csvChainEffect[i];
            stringsSplit = data.Split( ';' );

            DB_ChainEffect chainEffect = new DB_ChainEffect();
            chainEffect.INDEX = int.Parse( stringsSplit[0] );
            for ( int j = 0; j < 6; ++j )
            {
                int indexEffect = int.Parse( stringsSplit[j * 2 + 1] );
                DB_EffectSound effectSound;

                if ( effectDictionary.TryGetValue( indexEffect, out effectSound ) == true )
                {
                    chainEffect.EFFECT[j] = effectSound;
                }
            }
            for ( int j = 0; j < 6; ++j )
            {
                int indexSound = int.Parse( stringsSplit[j * 2 + 2] );
                DB_EffectSound effectSound;
                if ( effectDictionary.TryGetValue( indexSound, out effectSound ) == true )
                {
                    chainEffect.SOUND[j] = effectSound;
                }
            }

            chainTempDictionary.Add( chainEffect.INDEX, chainEffect );
        }

        // The second pass over the same rows links chains to each other through columns 13 to 16.
        // It runs after every chain exists, so a chain may refer to one defined on a later row, or
        // to itself.
        for ( int i = 0; i < _csvChainEffect.Length - 1; ++i )
        {
            data = _csvChainEffect[i];
            stringsSplit = data.Split( ';' );

            int indexChain = int.Parse( stringsSplit[0] );
            DB_ChainEffect chainEffect;

            if ( chainTempDictionary.TryGetValue( indexChain, out chainEffect ) == false )
            {
                continue;
            }

            chainEffect.CHAIN = new List<DB_ChainEffect>();
            for ( int j = 13; j < 17; ++j )
            {
                int indexLink = int.Parse( stringsSplit[j] );
                DB_ChainEffect link;

                if ( chainTempDictionary.TryGetValue( indexLink, out link ) == true )
                {
                    chainEffect.CHAIN.Add( link );
                }
            }
        }

        // Columns 1 and 2 give the hit and death effect indices for the model in column 0.
        for ( int i = 0; i < _csvBeHitEffect.Length - 1; ++i )
        {
            data = _csvBeHitEffect[i];
            stringsSplit = data.Split( ';' );

            DB_BeHitEffect beHitEffect = new DB_BeHitEffect();

            beHitEffect.MODEL = int.Parse( stringsSplit[0] );

            int indexBehit = int.Parse( stringsSplit[1] );
            int indexDeath = int.Parse( stringsSplit[2] );

            DB_EffectSound effectSound;

            if ( effectDictionary.TryGetValue( indexBehit, out effectSound ) == true )
            {
                beHitEffect.BEHIT = effectSound;
            }
            if ( effectDictionary.TryGetValue( indexDeath, out effectSound ) == true )
            {
                beHitEffect.DEATH = effectSound;
            }

            m_BeHitEffect.Add(beHitEffect.MODEL, beHitEffect);
        }

        // Effect entries are not looked up after this point, because battle and CC effects refer
        // only to chains.
        effectDictionary.Clear();
        
        for ( int i = 0; i < _csvBattleEffect.Length - 1; ++i )
        {
            data = _csvBattleEffect[i];
            stringsSplit = data.Split( ';' );

            DB_BattleEffect battleEffect = new DB_BattleEffect();

            battleEffect.INDEX = int.Parse( stringsSplit[0] );

            battleEffect.USE = new List<DB_ChainEffect>();
            // Column ranges are 1 to 4 for use, 5 to 8 for end, 9 to 12 for hit, 13 to 16 for
            // projectile, 17 to 20 for VOT and 21 to 22 for spell object. Only indices found in
            // the chain table are added, so each list can be shorter than its range.
            for ( int j = 1; j < 5; ++j )
            {
                int indexChain = int.Parse( stringsSplit[j] );
                DB_ChainEffect chain;

                if ( chainTempDictionary.TryGetValue( indexChain, out chain ) == true )
                {
                    battleEffect.USE.Add( chain );
                }
            }

            battleEffect.END = new List<DB_ChainEffect>();
            for ( int j = 5; j < 9; ++j )
            {
                int indexChain = int.Parse( stringsSplit[j] );
                DB_ChainEffect chain;

                if ( chainTempDictionary.TryGetValue( indexChain, out chain ) == true )
                {
                    battleEffect.END.Add( chain );
                }
            }

            battleEffect.HIT = new List<DB_ChainEffect>();
            for ( int j = 9; j < 13; ++j )
            {
                int indexChain = int.Parse( stringsSplit[j] );
                DB_ChainEffect chain;

                if ( chainTempDictionary.TryGetValue( indexChain, out chain ) == true )
                {
                    battleEffect.HIT.Add( chain );
                }
            }

            battleEffect.PROJECTILE = new List<DB_ChainEffect>();
            for ( int j = 13; j < 17; ++j )
            {
                int indexChain = int.Parse( stringsSplit[j] );
                DB_ChainEffect chain;

                if ( chainTempDictionary.TryGetValue( indexChain, out chain ) == true )
                {
                    battleEffect.PROJECTILE.Add( chain );
                }
            }

            battleEffect.VOT = new List<DB_ChainEffect>();
            for ( int j = 17; j < 21; ++j )
            {
                int indexChain = int.Parse( stringsSplit[j] );
                DB_ChainEffect chain;

                if ( chainTempDictionary.TryGetValue( indexChain, out chain ) == true )
                {
                    battleEffect.VOT.Add( chain );
                }
            }

            battleEffect.SPELLOBJECT = new List<DB_ChainEffect>();
            for ( int j = 21; j < 23; ++j )
            {
                int indexChain = int.Parse( stringsSplit[j] );
                DB_ChainEffect chain;
                if ( chainTempDictionary.TryGetValue( indexChain, out chain ) == true )
                {
                    battleEffect.SPELLOBJECT.Add( chain );
                }
            }

            m_BattleEffect.Add( battleEffect.INDEX, battleEffect );
        }

        for ( int i = 0; i < _csvCCEffect.Length  - 1; ++i )
        {
            data = _csvCCEffect[i];
            stringsSplit = data.Split( ';' );

            DB_ChainEffect cc;

            // Column 1 names the chain and column 0 its slot in m_CC_Effect. A kind outside 0 to 8
            // throws IndexOutOfRangeException, and a row whose chain is missing is skipped.
            if ( chainTempDictionary.TryGetValue( int.Parse( stringsSplit[1] ), out cc ) == true )
            {
                int ccKind = int.Parse( stringsSplit[0] );

                m_CC_Effect[ccKind] = cc;
            }
        }

        // Cleared only after the CC effects are assigned; the public tables keep the chain
        // objects.
        chainTempDictionary.Clear();

        int idxInstrument = 0;
        for ( int i = 0; i < _csvInstrumentSound.Length - 1; ++i )
        {
            data = _csvInstrumentSound[i];
            stringsSplit = data.Split( ';' );

            int idxClass = int.Parse(stringsSplit[0]);
            int idxRace = int.Parse(stringsSplit[1]);
            int idxGender = int.Parse(stringsSplit[2]);
            // The key packs class * 10000 + race * 100 + gender, so class 3, race 2 and gender 1
            // give 30201.
            idxInstrument = idxClass * 10000 + idxRace * 100 + idxGender;
            m_InstrumentSoundName.Add(idxInstrument, stringsSplit[3]);
        }
        yield break;
    }

    /// <summary>
    /// Set LevelUp_Status and ItemMake_Recipe
    /// </summary>
    public IEnumerator CSVOtherItemDatas()
    {
        // Reads seven item tables with File.ReadAllText before parsing any of them, so a missing
        // file throws before any table gets a row.
        string makerecipefilename = m_CSVFilesPos + @"MAKE_RECIPE.csv";
        string levelUpStatusFilename = m_CSVFilesPos + @"ITEMAGING_QUALITY.csv";
        string agingpercentfilename = m_CSVFilesPos + @"AGING_PERCENT.csv";
        string ehethfilename = m_CSVFilesPos + @"EHETEREAL_AGING_PERCENT.csv";
        string TierLevelfilename = m_CSVFilesPos + @"ITEM_TIERLEVEL_WEIGHTED.csv";
        string Qualityfilename = m_CSVFilesPos + @"ITEM_QUALITY_WEIGHTED.csv";
        string Upgradefilename = m_CSVFilesPos + @"ITEMUPGRADE_ENCHANT.csv";
        
        string[] _csvTableMakeRecipe = File.ReadAllText( makerecipefilename ).Replace( "\r", string.Empty ).Split( '\n' );
        string[] _levelUpStatus = File.ReadAllText(levelUpStatusFilename).Replace( "\r", string.Empty ).Split( '\n' ); ;
        string[] _agingpercent = File.ReadAllText(agingpercentfilename).Replace("\r", string.Empty).Split('\n');
        string[] _ehethpercent = File.ReadAllText(ehethfilename).Replace("\r", string.Empty).Split('\n');
        string[] _TierLevel = File.ReadAllText(TierLevelfilename).Replace("\r", string.Empty).Split('\n');
        string[] _Quality = File.ReadAllText(Qualityfilename).Replace("\r", string.Empty).Split('\n');
        string[] _Upgrade = File.ReadAllText(Upgradefilename).Replace("\r", string.Empty).Split('\n');


        string[] rowText;
        for ( int i = 0; i < _csvTableMakeRecipe.Length - 1; ++i )
        {
            rowText = _csvTableMakeRecipe[i].Split( ';' );

            DB_MakeRecipe makeItemInfo = new DB_MakeRecipe();

            makeItemInfo.m_Index = int.Parse( rowText[0] );
            // Column 1 is not read. The recipe fields run from column 2 to 10.
            makeItemInfo.m_ProfessionsKind = int.Parse( rowText[2] );
            makeItemInfo.m_ProfessionsExp = long.Parse( rowText[3] );
            makeItemInfo.m_EquipSlotKind = int.Parse( rowText[4] );
            makeItemInfo.m_CanMakeKind = int.Parse( rowText[5] );
            makeItemInfo.m_CanMakeLevel = int.Parse( rowText[6] );
            makeItemInfo.m_ProductIdx = int.Parse( rowText[7] )  ;
            makeItemInfo.m_ProductCountMin = int.Parse( rowText[8] );
            makeItemInfo.m_ProductCountMax = int.Parse( rowText[9] );
            makeItemInfo.m_CastingTime = int.Parse( rowText[10] );

            makeItemInfo.m_Items = new int[4];
            makeItemInfo.m_ItemsCount = new int[4];

            // Four material pairs put the item index in an odd column and the count in the next,
            // covering columns 11 to 18.
            for ( int j = 0; j < 4; ++j )
            {
                makeItemInfo.m_Items[j] = int.Parse( rowText[11+j*2] );
                makeItemInfo.m_ItemsCount[j] = int.Parse( rowText[12+j*2] );
            }

            makeItemInfo.m_Gold = long.Parse( rowText[19] );
            makeItemInfo.m_QualityType = int.Parse( rowText[20] );

            makeItemInfo.m_Info = rowText[21];
            makeItemInfo.m_Option = rowText[22];

            m_MakeRecipe.Add(makeItemInfo.m_Index, makeItemInfo);
        }
        for (int i = 0; i < _levelUpStatus.Length - 1; ++i)
        {
            string[] _rowText = _levelUpStatus[i].Split(';');

            DB_ItemAging_Quality levelUpStatus = new DB_ItemAging_Quality();

            levelUpStatus.Idx = int.Parse(_rowText[0]);
            // Only column 2 is kept as the value. The tier and quality weighted tables below use
            // the same layout.
            levelUpStatus.Value = long.Parse(_rowText[2]);

            m_ItemItemAgingQuality.Add(levelUpStatus.Idx, levelUpStatus);
        }
        for (int i = 0; i < _agingpercent.Length - 1; ++i)
        {
            string[] _rowText = _agingpercent[i].Split(';');

            DB_Aging_Percent data = new DB_Aging_Percent();

            data.Idx = int.Parse(_rowText[0]);
            // Values are divided by 100 with integer division, so 7550 becomes 75 and 99 becomes
            // 0.
            data.Success = (int)(long.Parse(_rowText[2]) / 100);
            data.Fail = (int)(long.Parse(_rowText[3]) / 100);
            data.Destroy = (int)(long.Parse(_rowText[4]) / 100);

            m_AgingPercent.Add(data.Idx, data);
        }
        for (int i = 0; i < _ehethpercent.Length - 1; ++i)
        {
            string[] _rowText = _ehethpercent[i].Split(';');

            DB_Ehetereal_Aging_Percent data = new DB_Ehetereal_Aging_Percent();

            data.Idx = int.Parse(_rowText[0]);
            data.Success = (int)(long.Parse(_rowText[2]) / 100);
            data.Fail = (int)(long.Parse(_rowText[3]) / 100);
            data.Destroy = (int)(long.Parse(_rowText[4]) / 100);

            m_EheterealAgingPercent.Add(data.Idx, data);
        }
        for (int i = 0; i < _TierLevel.Length - 1; ++i)
        {
            string[] _rowText = _TierLevel[i].Split(';');

            DB_TierLevel_Weighted TierLevel = new DB_TierLevel_Weighted();

            TierLevel.Idx = int.Parse(_rowText[0]);
            TierLevel.Value = long.Parse(_rowText[2]);

            m_TierLevelWeighted.Add(TierLevel.Idx, TierLevel);
        }
        for (int i = 0; i < _Quality.Length - 1; ++i)
        {
            string[] _rowText = _Quality[i].Split(';');

            DB_Quality_Weighted Quality = new DB_Quality_Weighted();

            Quality.Idx = int.Parse(_rowText[0]);
            Quality.Value = long.Parse(_rowText[2]);

            m_QualityWeighted.Add(Quality.Idx, Quality);
        }

        for (int i = 0; i < _Upgrade.Length - 1; ++i )
        {
            string[] _rowText = _Upgrade[i].Split(';');
            DB_ItemUpgradeEnchant _enchant = new DB_ItemUpgradeEnchant();

            _enchant.Idx = int.Parse(_rowText[0]);
            _enchant.EnchantOption = int.Parse(_rowText[1]);
            _enchant.EnchantValue = int.Parse(_rowText[2]);
            // Column 12 gives the text. Columns 3 to 11 are not read.
            _enchant.Info = _rowText[12];
           
            // Later rows with the same index are ignored, so the first one wins.
            if(!m_ItemUpgradeEnchant.ContainsKey(_enchant.Idx))
                m_ItemUpgradeEnchant.Add(_enchant.Idx, _enchant);
        }


        yield break;
    }

    /// <summary>
    /// Reads only NPC_STATUS.csv and keeps a selection of its columns between 0 and 61.
    /// </summary>
    public IEnumerator CSVNpcStatus()
    {
        string[] filenames = new string[]
        {
            "NPC_STATUS.csv",
        };
        List<string[]> texts = new List<string[]>();
        ReadCSVFile( filenames, texts );

        string[] _csvName = texts[0];

        string[] _rowText;

        for ( int i = 0; i < _csvName.Length - 1; ++i )
        {
            _rowText = _csvName[i].Split( ';' );

            DB_NPC_STATUS _statusInfo = new DB_NPC_STATUS();

            _statusInfo.Idx = int.Parse( _rowText[0] );

            _statusInfo.CanAttackProfessionsType = int.Parse( _rowText[9] );
            _statusInfo.CanAttackProfessionsLevel= int.Parse( _rowText[10] );

            _statusInfo.Quality = int.Parse( _rowText[11] );

            _statusInfo.Race = int.Parse(_rowText[13]);
            _statusInfo.Aclass = int.Parse(_rowText[14]);
            _statusInfo.Pilot = int.Parse(_rowText[15]);
            _statusInfo.Gender = int.Parse(_rowText[16]);

            // Run speed is column 25 divided by 10000 as a float, so 35000 gives 3.5.
            _statusInfo.RUNSPEED = long.Parse(_rowText[25]) / 10000f;
            _statusInfo.ModelIndex = int.Parse( _rowText[44] );

            _statusInfo.EnemyCheckDistance = long.Parse( _rowText[49] );

            _statusInfo.NameIndex = int.Parse( _rowText[57] );
            _statusInfo.ParchmentIdx = int.Parse(_rowText[59]);
            _statusInfo.AppearanceIdx = int.Parse( _rowText[60] );

            _statusInfo.SpellListIdx = int.Parse( _rowText[61] );

            // Duplicate indices are skipped instead of throwing, so the first row wins.
            if ( m_NpcStatus.ContainsKey( _statusInfo.Idx ) == false )
            {
                m_NpcStatus.Add( _statusInfo.Idx, _statusInfo );
            }
        }
        yield break;
    }

    /// <summary>
    /// Reads all thirty-one small tables before parsing any of them. A single missing file
    /// therefore throws FileNotFoundException before any of this loader's tables receives a row.
    /// Each table is then parsed by its own loop, with no lookups between them.
    /// </summary>
    public IEnumerator CSVOtherSmallFiles()
    {
        string worldPointFilename = m_CSVFilesPos + @"WORLD_POINT.csv";
        string catalogparchmentFilename = m_CSVFilesPos + @"DATA_CATALOG_PARCHMENT.csv";
        string catalogFilename  = m_CSVFilesPos + @"DATA_CATALOG.csv";
        string InformationMentName = m_CSVFilesPos + @"INFORMATIONMENT.csv";
        string battlePointFilename = m_CSVFilesPos + @"PROPERTY_BATTLEPOINT.csv";
        string expFilename = m_CSVFilesPos + @"EXP.csv";
        string statusFilename = m_CSVFilesPos + @"STATUS.csv";
        string rebornFilename = m_CSVFilesPos + @"REBORN_STATUS.csv";
        string levelupFilename = m_CSVFilesPos + @"LEVELUP_STATUS.csv";        
        string ccResourceFilename = m_CSVFilesPos + @"CC_RESOURCE.csv";
        string professionsFilename = m_CSVFilesPos + @"PROFESSIONS_EXP.csv";
        string wayPointFilename = m_CSVFilesPos + @"WAYPOINT.csv";
        string votResourceFilename = m_CSVFilesPos + @"VOT_RESOURCE.csv";
        string profilename = m_CSVFilesPos + @"PROPERTY_STAT.csv";
        string sectionEventFilename = m_CSVFilesPos + @"DATA_SECTIONEVENT.csv";
        string tutorialFilename = m_CSVFilesPos + @"DATA_TUTORIAL.csv";
        string tutorialParchmentFilename = m_CSVFilesPos + @"DATA_TUTORIAL_PARCHMENT.csv";
        string npcNameFilename = m_CSVFilesPos + @"NPC_NAME.csv";
        string dataLogFilename = m_CSVFilesPos + @"DATA_LOG.csv";
        string instanceRoomListFilename = m_CSVFilesPos + @"DATA_ROOMSETTING.csv";
        string clientLogFilename = m_CSVFilesPos + @"DATA_LOG_CLIENT.csv";
        string dropFishingFilename = m_CSVFilesPos + @"DROP_FISHING.csv";
        string passiveProfessionsFilename = m_CSVFilesPos + @"PASSIVE_PROFESSIONS.csv";
        string helpFilename = m_CSVFilesPos + @"DATA_HELP_MENT.csv";
        string ItemMinorTypeWeightedFilename = m_CSVFilesPos + @"ITEM_MINORTYPE_WEIGHTED.csv";
        string libraryMentFilename = m_CSVFilesPos + @"DATA_LIBRARY.csv";
        string dataLimitTextFilename = m_CSVFilesPos + @"DATA_LIMIT_TEXT.csv";
        // This variable holds the room setting geometry file, which fills m_RoomSettingGeometry
        // below.
        string skilltreeFilename = m_CSVFilesPos + @"PROPERTY_ROOMSETTING_GEOMETRY.csv";
        string cashMentFilename = m_CSVFilesPos + @"DATA_CASH_MENT.csv";
        string itemMinorKindFilename = m_CSVFilesPos + @"DATA_ITEM_MINORKIND_NAME.csv";
        string noticeMentFilename = m_CSVFilesPos + @"DATA_NOTICE_MENT.csv";
        string[] _csvWorldPoint = File.ReadAllText(worldPointFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_catalogparchment = File.ReadAllText( catalogparchmentFilename ).Replace( "\r", string.Empty ).Split( '\n' );
        string[] _csv_catalog = File.ReadAllText( catalogFilename ).Replace( "\r", string.Empty ).Split( '\n' );
        string[] _csv_InformationMent = File.ReadAllText(InformationMentName).Replace("\r", string.Empty).Split('\n');
        string[] _csv_battlePoint = File.ReadAllText( battlePointFilename ).Replace( "\r", string.Empty ).Split( '\n' );
        string[] _csv_exp = File.ReadAllText( expFilename ).Replace( "\r", string.Empty ).Split( '\n' );
        string[] _csv_status = File.ReadAllText(statusFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_reborn = File.ReadAllText(rebornFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_levelup = File.ReadAllText(levelupFilename ).Replace("\r", string.Empty).Split('\n');
        string[] _csv_ccResource = File.ReadAllText( ccResourceFilename ).Replace( "\r", string.Empty ).Split( '\n' );
        string[] _csv_professions = File.ReadAllText( professionsFilename ).Replace( "\r", string.Empty ).Split( '\n' );
        string[] _csv_waypoint = File.ReadAllText( wayPointFilename ).Replace( "\r", string.Empty ).Split( '\n' );
        string[] _csv_votResource = File.ReadAllText( votResourceFilename ).Replace( "\r", string.Empty ).Split( '\n' );
        string[] _csv_profiles = File.ReadAllText(profilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_sectionEvent = File.ReadAllText(sectionEventFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_tutorial = File.ReadAllText(tutorialFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_tutorialParchment = File.ReadAllText(tutorialParchmentFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_NpcName = File.ReadAllText(npcNameFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_DataLog = File.ReadAllText(dataLogFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_InstanceRoomList = File.ReadAllText(instanceRoomListFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_Dataclientlog = File.ReadAllText(clientLogFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_DropFishing = File.ReadAllText(dropFishingFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_PassiveProfessions = File.ReadAllText(passiveProfessionsFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_Help = File.ReadAllText(helpFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_ItemMinorTypeWeighted = File.ReadAllText(ItemMinorTypeWeightedFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_LibraryMent = File.ReadAllText(libraryMentFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_LimitTextMent = File.ReadAllText(dataLimitTextFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_SkillTree = File.ReadAllText(skilltreeFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_CashMent = File.ReadAllText(cashMentFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_ItemMinorKindName = File.ReadAllText(itemMinorKindFilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_NoticeMent = File.ReadAllText(noticeMentFilename).Replace("\r", string.Empty).Split('\n');


        string[] rowText;

        for (int i = 0; i < _csv_votResource.Length - 1; ++i)
        {
            rowText = _csv_votResource[i].Split(';');

            DB_VotResource data = new DB_VotResource();
            data.Idx = int.Parse(rowText[0]);
            data.m_AtlasKind = int.Parse(rowText[1]);
            data.m_IamgeName = rowText[2];
            data.m_Info = rowText[3];

            m_VotResource.Add(data.Idx, data);
        }

        for (int i = 0; i < _csv_waypoint.Length - 1; ++i)
        {
            rowText = _csv_waypoint[i].Split(';');

            DB_WayPointPosition data = new DB_WayPointPosition();
            data.Idx = int.Parse(rowText[0]);

            Vector3 _TempVec;
            _TempVec = new Vector3();
            // Waypoint coordinates are columns 2 to 4 divided by 10000, so 15000 becomes 1.5.
            // Column 1 is not read.
            _TempVec.x = int.Parse(rowText[2]) / 10000f;
            _TempVec.y = int.Parse(rowText[3]) / 10000f;
            _TempVec.z = int.Parse(rowText[4]) / 10000f;
            data.Position = _TempVec;

            data.CampKind = int.Parse(rowText[5]);
            data.NpcStatusIdx = int.Parse(rowText[6]);
            data.MapName = rowText[7];

            m_WayPoint.Add(data.Idx, data);
        }

        for ( int i =0; i < _csv_professions.Length - 1; i++ )
        {
            rowText = _csv_professions[i].Split( ';' );

            DB_Professions data = new DB_Professions();
            
            data.m_Index = int.Parse( rowText[0] );

            data.m_Apprentice = int.Parse( rowText[2] );
            data.m_Journeyman = int.Parse( rowText[3] );
            data.m_Expert = int.Parse( rowText[4] );
            data.m_Artisan = int.Parse( rowText[5] );
            data.m_Master = int.Parse( rowText[6] );

            data.m_Name = rowText[7];

            m_Professions.Add( data.m_Index, data );
        }

        for ( int i =0; i < _csv_ccResource.Length - 1; i++ )
        {
            rowText = _csv_ccResource[i].Split( ';' );

            DB_CcResource data = new DB_CcResource();
            data.Idx = int.Parse( rowText[0] );
            data.AtlasKind = int.Parse( rowText[1] );
            data.m_Iamges = rowText[2];
            data.m_Info = rowText[3];

            m_CCResource.Add( data.Idx, data );
        }

        for (int i = 0; i < _csv_levelup.Length - 1; ++i)
        {
            rowText = _csv_levelup[i].Split(';');

            DB_LevelUpStatus levelUpStatus;
            levelUpStatus = new DB_LevelUpStatus();

            // Twenty-eight base stats come from columns 2 to 29. The reborn rows below use the
            // same layout.
            levelUpStatus.BaseStats = new long[28];

            levelUpStatus.Idx = int.Parse( rowText[0] );
            for (int j = 0; j < 28; ++j)
            {
                levelUpStatus.BaseStats[j] = long.Parse(rowText[j + 2]);
            }
            m_LevelUpStatus.Add(levelUpStatus.Idx, levelUpStatus);
        }
        for (int i = 0; i < _csv_reborn.Length - 1; ++i)
        {
            rowText = _csv_reborn[i].Split(';');

            DB_RebornStatus rebornStatus;
            rebornStatus = new DB_RebornStatus();

            rebornStatus.BaseStats = new long[28];

            rebornStatus.Idx = int.Parse(rowText[0]);
            for (int j = 0; j < 28; ++j)
            {
                rebornStatus.BaseStats[j] = long.Parse(rowText[j + 2]);
            }
            m_RebornStatus.Add(rebornStatus.Idx, rebornStatus);
        }
        for (int i = 0; i < _csv_status.Length - 1; ++i)
        {
            rowText = _csv_status[i].Split(';');

            DB_STATUS status;
            status = new DB_STATUS();
            status.Idx = int.Parse( rowText[0] );
            status.RUNSPEED = long.Parse(rowText[6]) / 10000f;
            m_Status.Add(status.Idx, status);
        }

        long exp = 0;
        for ( int i =0; i < _csv_exp.Length - 1; i++ )
        {
            rowText = _csv_exp[i].Split( ';' );

            exp = long.Parse( rowText[3] );

            m_Exp.Add( int.Parse( rowText[0] ), exp );
        }

        for ( int i =0; i < _csv_battlePoint.Length - 1; i++ )
        {
            rowText = _csv_battlePoint[i].Split( ';' );

            DB_BattlePoint _1 = new DB_BattlePoint();
            _1.Idx = int.Parse( rowText[0] );
            _1.BattlePoint = long.Parse( rowText[2] );
            _1.PvpPower = long.Parse( rowText[3] );
            _1.PvpResilience = long.Parse( rowText[4] );
            _1.Info = rowText[5];

            m_BattlePoint.Add( _1.Idx, _1 );
        }

        for ( int i =0; i < _csvWorldPoint.Length - 1; i++ )
        {
            rowText = _csvWorldPoint[i].Split( ';' );

            DB_WorldPoint _1 = new DB_WorldPoint();
            _1.Idx = int.Parse( rowText[0] );
            _1.RoomMinorKind = int.Parse( rowText[1] );

            int r = int.Parse( rowText[2] );
            int g = int.Parse( rowText[3] );
            int b = int.Parse( rowText[4] );   
            // The color, not Idx, becomes the key, so lookups must supply the same 0 to 1
            // components. For example, 255, 128, 0 gives (1, about 0.502, 0) with alpha 1.
            _1.color = new Color( r / 255f, g / 255f, b / 255f );
            _1.HexCode = rowText[5];
            _1.NameA = rowText[6];
            _1.NameB = rowText[7];
            _1.BGMIdx = int.Parse(rowText[8]);
            _1.BGMName = rowText[9];
            _1.Info = rowText[10];
            _1.MapIndex = int.Parse(rowText[11]);
            _1.MapIamgename = rowText[12];
            // Position and size are plain integers from columns 13 to 16, stored in Vector2 values
            // without scaling.
            _1.Position = new Vector2( int.Parse(rowText[13]), int.Parse(rowText[14]) );
            _1.SIze = new Vector2(int.Parse(rowText[15]), int.Parse(rowText[16]));

            // A color already present logs the row's NameA first. The Add that follows then throws
            // on the duplicate key.
            if(m_WorldPoint.ContainsKey(_1.color))
                Debug.Log(string.Empty + _1.NameA);

            m_WorldPoint.Add( _1.color, _1 );
        }


        for (int i = 0; i < _csv_catalogparchment.Length - 1; ++i)
        {
            string[] _rowText = _csv_catalogparchment[i].Split(';');

            DB_Catalog_Parchment catlogParchment = new DB_Catalog_Parchment();

            catlogParchment.Idx = int.Parse( _rowText[0] );
            catlogParchment.Updated = int.Parse(_rowText[1]);
            catlogParchment.SkipKind = int.Parse( _rowText[2] );
            // Auto skip time, and each group's event and maintain times, go through JInt and
            // GetFloat.
            catlogParchment.AutoSkipTime = new JInt( long.Parse( _rowText[3] ), true ).GetFloat();
            catlogParchment.ResourceName = _rowText[4];
            catlogParchment.BackGroundEvent = int.Parse( _rowText[5] );
            catlogParchment.TextBaseFontSize = int.Parse( _rowText[6] );
            catlogParchment.Description = new Dictionary<int, CatalogDescription>();

            for ( int j = 0; j < 5; ++j )
            {
                CatalogDescription catalogDescElement;
                catalogDescElement = new CatalogDescription();
                // Each of the five description groups uses six columns starting at 7 + j * 6, so
                // group 4 spans columns 31 to 36.
                catalogDescElement.EventKind = int.Parse( _rowText[7 + j*6] );

                string[] textInfo = _rowText[8 + j*6].Split( '‧' );
                catalogDescElement.Description = new string[textInfo.Length];
                for ( int k = 0; k < textInfo.Length; ++k )
                {
                    catalogDescElement.Description[k] = textInfo[k];
                }

                // The color column is split on &. With more than one part, the first three are
                // read as 0 to 255 components; otherwise the color stays zero.
                string[] metaInfo = _rowText[9 + j*6].Split( '&' );
                catalogDescElement.Color = Vector3.zero;

                if ( metaInfo.Length > 1 )
                {
                    catalogDescElement.Color = new Vector3( int.Parse( metaInfo[0] ) / 255f, int.Parse( metaInfo[1] ) / 255f, int.Parse( metaInfo[2] ) / 255f );
                }

                catalogDescElement.PlusMinusSize = int.Parse( _rowText[10 + j*6] );
                catalogDescElement.EventTime = new JInt( long.Parse( _rowText[11 + j*6] ), true ).GetFloat();
                catalogDescElement.MaintainTime = new JInt( long.Parse( _rowText[12 + j*6] ), true ).GetFloat();

                catlogParchment.Description.Add( j, catalogDescElement );
            }

            m_CatalogParchment.Add( catlogParchment.Idx, catlogParchment );
        }

        for (int i = 0; i < _csv_catalog.Length - 1; ++i)
        {
            string[] _rowText = _csv_catalog[i].Split(';');

            DB_Catalog catlog = new DB_Catalog();
            catlog.Idx = int.Parse( _rowText[0] );
            catlog.TaskKind = int.Parse( _rowText[1] );
            catlog.Updated = int.Parse( _rowText[2] );

            catlog.ScreenList = new int[10];
            // Columns 3 to 12 fill the ten screen entries.
            for ( int j = 3; j < 13; ++j )
            {
                catlog.ScreenList[j - 3] = int.Parse( _rowText[j] );
            }

            m_Catalog.Add( catlog.Idx, catlog );
        }

        for (int i = 0; i < _csv_InformationMent.Length - 1; ++i)
        {
            string[] _rowText = _csv_InformationMent[i].Split(';');

            DB_InformationMent Ements = new DB_InformationMent();

            Ements.Idx = int.Parse(_rowText[0]);
            Ements.Ment = _rowText[1];

            m_InformationMent.Add(Ements.Idx, Ements);
        }

        for (int i = 0; i < _csv_profiles.Length - 1; ++i)
        {
            string[] _rowText = _csv_profiles[i].Split(';');

            DB_Property_Stat status;
            status = new DB_Property_Stat();
            status.Idx = int.Parse(_rowText[0]);
            status.StatCrtr = long.Parse(_rowText[2]);
            status.StatEls = long.Parse(_rowText[3]);
            status.StatAcc = long.Parse(_rowText[4]);
            status.StatCon = long.Parse(_rowText[5]);
            m_PropertyStat.Add(status.Idx, status);
        }

        //섹션 이벤트 정보
        for (int i = 0; i < _csv_sectionEvent.Length - 1; ++i)
        {
            string[] _rowText = _csv_sectionEvent[i].Split(';');

            DB_SectionEvent _tempElement = new DB_SectionEvent();

            _tempElement.Idx = int.Parse(_rowText[0]);
            _tempElement.EventKind = int.Parse(_rowText[1]);
            _tempElement.PriorityKind = int.Parse(_rowText[2]);
            _tempElement.Race = int.Parse(_rowText[3]);
            _tempElement.Class = int.Parse(_rowText[4]);
            _tempElement.Level = int.Parse(_rowText[5]);
            _tempElement.EndTime = new JInt(long.Parse(_rowText[6]), true).GetFloat();
            _tempElement.ImageAtlas = int.Parse(_rowText[7]);
            _tempElement.ImageName = _rowText[8];
            _tempElement.ReferenceIdx = int.Parse(_rowText[9]);
            _tempElement.TitleName = _rowText[10];
            _tempElement.Name = _rowText[11];
            _tempElement.Info = _rowText[12];

            m_SectionEvent.Add(_tempElement.Idx, _tempElement);
        }

        for (int i = 0; i < _csv_tutorial.Length - 1; ++i)
        {
            string[] _rowText = _csv_tutorial[i].Split(';');

            DB_Tutorial tutorial = new DB_Tutorial();

            tutorial.Idx = int.Parse( _rowText[0] );
            tutorial.Level = int.Parse( _rowText[1] );

            tutorial.TutorialKind = new int[10];
            // Ten kinds are read from columns 2 to 11.
            for ( int j = 0; j < 10; ++j )
            {
                tutorial.TutorialKind[j] = int.Parse( _rowText[j+2] );
            }

            m_Tutorial.Add( tutorial.Level, tutorial );
        }

        for (int i = 0; i < _csv_tutorialParchment.Length - 1; ++i)
        {
            string[] _rowText = _csv_tutorialParchment[i].Split(';');

            DB_TutorialParchment parchment = new DB_TutorialParchment();

            parchment.Idx = int.Parse( _rowText[0] );
            parchment.HandPoint = int.Parse( _rowText[1] );
            parchment.HandPointType = int.Parse( _rowText[2] );
            parchment.HandPointX = int.Parse( _rowText[3] );
            parchment.HandPointY = int.Parse( _rowText[4] );
            parchment.ClippingSizeX = int.Parse( _rowText[5] );
            parchment.ClippingSizeY = int.Parse( _rowText[6] );
            parchment.ConnectIdx = int.Parse( _rowText[7] );
            // Connect delay and auto end time are columns 8 and 11 divided by 10000, so 25000
            // gives 2.5.
            parchment.ConnectDelay = long.Parse( _rowText[8] ) / 10000f;
            parchment.OpenPopupIndex = int.Parse( _rowText[9] );
            parchment.FullScreenTouch = int.Parse( _rowText[10] );
            parchment.AutoEndTutorial = long.Parse( _rowText[11] ) / 10000f;

            // Column 12 is skipped. Columns 13 to 15 are split on ‧ into main, normal and tip
            // message lines.
            string[] tutorialMent = _rowText[13].Split( '‧' );
            parchment.MainMent = new string[tutorialMent.Length];
            for ( int j = 0; j < tutorialMent.Length; ++j )
            {
                parchment.MainMent[j] = tutorialMent[j];
            }

            string[] tutorialNormalMent = _rowText[14].Split( '‧' );
            parchment.NormalMent = new string[tutorialNormalMent.Length];
            for ( int j = 0; j < tutorialNormalMent.Length; ++j )
            {
                parchment.NormalMent[j] = tutorialNormalMent[j];
            }

            string[] tutorialTipMent = _rowText[15].Split( '‧' );
            parchment.TipMent = new string[tutorialTipMent.Length];
            for ( int j = 0; j < tutorialTipMent.Length; ++j )
            {
                parchment.TipMent[j] = tutorialTipMent[j];
            }
             
            parchment.NormalMentEventType = int.Parse( _rowText[16] );

            m_TutorialParchment.Add( parchment.Idx, parchment );
        }

        for (int i = 0; i < _csv_NpcName.Length - 1; ++i)
        {
            string[] _rowText = _csv_NpcName[i].Split(';');

            DB_NPC_NAME _tempElement = new DB_NPC_NAME();

            _tempElement.Idx = int.Parse(_rowText[0]);
            _tempElement.NameIdx = int.Parse(_rowText[2]);
            _tempElement.Quality = int.Parse(_rowText[3]);
            _tempElement.NormalTitle = _rowText[4];
            _tempElement.NamedTitle = _rowText[5];
            _tempElement.Name = _rowText[6];

            m_NpcName.Add(_tempElement.Idx, _tempElement);
        }

        //서버 로그 정보
        for (int i = 0; i < _csv_DataLog.Length - 1; ++i)
        {
            string[] _rowText = _csv_DataLog[i].Split(';');

            DB_DATA_LOG _tempElement = new DB_DATA_LOG();

            _tempElement.Idx = int.Parse(_rowText[0]);
            _tempElement.LogType = int.Parse(_rowText[1]);
            _tempElement.LogIdx = int.Parse(_rowText[2]);
            _tempElement.LogMessage = _rowText[3];
            
            m_DataLog.Add(_tempElement.Idx, _tempElement);
        }
        // 던젼 방 구분 (대분류, 소분류, 품질, 레벨, 팀원숫자, 이름, 물높이, Scene, SubActivity, 설명)
        for (int i = 0; i < _csv_InstanceRoomList.Length - 1; ++i)
        {
            string[] _rowText = _csv_InstanceRoomList[i].Split(';');


            DB_DATA_ROOMLIST _tempElement = new DB_DATA_ROOMLIST();

            _tempElement.Idx = int.Parse(_rowText[0]);
            _tempElement.RoomMajorKind = int.Parse(_rowText[1]);
            _tempElement.RoomMinorKind = int.Parse(_rowText[2]);
            _tempElement.RoomQualityKind = int.Parse(_rowText[3]);
            _tempElement.RoomUseLevel = int.Parse(_rowText[4]);
            _tempElement.TeammateMemberCount = int.Parse(_rowText[5]);
            _tempElement.Name = _rowText[6];
            // Integer division by 1000 runs before scaling by 0.1, so 12345 gives 12 and then 1.2.
            // Any remainder below 1000 is dropped.
            _tempElement.WaterHeight = (int.Parse(_rowText[7]) / 1000) * 0.1f;

            _tempElement.Scene = _rowText[8];
            _tempElement.SubActivity = _rowText[9];



            _tempElement.Info = _rowText[10];

            m_InstanceRoomList.Add(_tempElement.Idx, _tempElement);

            // The same object is stored a second time keyed by room minor kind. Minor kinds must
            // be unique across rows, or this Add throws.
            m_InstanceRoomMinorKind.Add(_tempElement.RoomMinorKind, _tempElement);
        }

        //클라이언트 로그 정보
        for (int i = 0; i < _csv_Dataclientlog.Length - 1; ++i)
        {
            string[] _rowText = _csv_Dataclientlog[i].Split(';');

            DB_DATA_LOG_CLIENT _tempElement = new DB_DATA_LOG_CLIENT();

            _tempElement.Idx = int.Parse(_rowText[0]);
            _tempElement.LogIndex = int.Parse(_rowText[1]);
            _tempElement.LogMessage = _rowText[2];

            m_DataClientLog.Add(_tempElement.Idx, _tempElement);
        }

        //낚시 드랍  정보들
        for (int i = 0; i < _csv_DropFishing.Length - 1; ++i)
        {
            string[] _rowText = _csv_DropFishing[i].Split(';');

            DB_Drop_Fishing _tempElement = new DB_Drop_Fishing();

            _tempElement.Idx = int.Parse(_rowText[0]);

            int r = int.Parse(_rowText[2]);
            int g = int.Parse(_rowText[3]);
            int b = int.Parse(_rowText[4]); 
            // Drop color components are 0 to 255 values divided by 255. Column 1 is not read.
            _tempElement.color = new Color(r / 255f, g / 255f, b / 255f );
            _tempElement.ItemGroupIndex = int.Parse(_rowText[5]);
            _tempElement.CanGetProfessionsType = int.Parse(_rowText[6]);
            _tempElement.CanGetProfessionsLevel = int.Parse(_rowText[7]);

            m_DropFishing.Add(_tempElement.Idx, _tempElement);
        }

        //PassiveProfessions
        for (int i = 0; i < _csv_PassiveProfessions.Length - 1; ++i)
        {

            string[] _rowText = _csv_PassiveProfessions[i].Split(';');

            DB_PASSIVE_PROFESSIONS _tempElement = new DB_PASSIVE_PROFESSIONS();

            _tempElement.Idx = int.Parse(_rowText[0]);
            _tempElement.ProfessionType = int.Parse(_rowText[2]);
            _tempElement.ProfessionLevel = int.Parse(_rowText[3]);
            _tempElement.PassiveVOT = int.Parse(_rowText[4]);
            m_Passive_Professions.Add(_tempElement.Idx, _tempElement);

        }

        //도움말
        for (int i = 0; i < _csv_Help.Length - 1; ++i)
        {
            string[] _rowText = _csv_Help[i].Split(';');

            DB_HELP_MENT _tempElement = new DB_HELP_MENT();

            _tempElement.Idx = int.Parse(_rowText[0]);
            _tempElement.MentType = int.Parse(_rowText[1]);
            _tempElement.m_Info = _rowText[2];

            m_HelpMent.Add(_tempElement.Idx, _tempElement);
        }

        //아이템 마이너 타입에 따른 weighted..        
        for (int i = 0; i < _csv_ItemMinorTypeWeighted.Length - 1; ++i)
        {
            string[] _rowText = _csv_ItemMinorTypeWeighted[i].Split(';');

            DB_ITEM_MINORTYPE_WEIGHTED _tempElement = new DB_ITEM_MINORTYPE_WEIGHTED();
            _tempElement.Idx = int.Parse(_rowText[0]);
            // The cast applies to the parsed long before the division, so the value is truncated
            // to int and then divided by 100 in integer arithmetic: 7550 gives 75.
            _tempElement.Value = (int)long.Parse(_rowText[2]) / 100;
            m_ItemMinorTypeWeighted.Add(_tempElement.Idx, _tempElement);
        }

        for ( int i = 0; i < _csv_LibraryMent.Length - 1; i++  )
        {
            string[] _rowText = _csv_LibraryMent[i].Split( ';' );

            DB_DATA_LIBRARY _tempElement = new DB_DATA_LIBRARY();

            _tempElement.Idx = int.Parse( _rowText[0] );
            _tempElement.LibraryMajorKind = int.Parse( _rowText[1] );
            _tempElement.LibraryMinorKind = int.Parse( _rowText[2] );
            _tempElement.Info = _rowText[3];

            m_LibraryMent.Add( _tempElement.Idx, _tempElement );
        }

        for (int i = 0; i < _csv_LimitTextMent.Length - 1; i++)
        {
            string[] _rowText = _csv_LimitTextMent[i].Split(';');

            DB_DATA_LIMIT_TEXT _tempElement = new DB_DATA_LIMIT_TEXT();

            _tempElement.Idx = int.Parse(_rowText[0]);
            _tempElement.LimitMinorkind = int.Parse(_rowText[1]);
            _tempElement.Text = _rowText[2];

            m_LimitText.Add(_tempElement.Idx, _tempElement);
        }

        for (int i = 0; i < _csv_SkillTree.Length - 1; i++)
        {
            string[] _rowText = _csv_SkillTree[i].Split(';');

            DB_PROPERTY_ROOMSETTING_GEOMETRY _tempElement = new DB_PROPERTY_ROOMSETTING_GEOMETRY();
            _tempElement.Idx = int.Parse(_rowText[0]);
            _tempElement.RoomMinorKind = int.Parse(_rowText[2]);

            // Position columns 6 to 8 go through JInt and GetLeftValue. Columns 1 and 3 to 5 are
            // not read.
            _tempElement.Postion = new Vector3(
                new SyncClient.JInt((long)(int.Parse(_rowText[6])), true).GetLeftValue(),
                new SyncClient.JInt((long)(int.Parse(_rowText[7])), true).GetLeftValue(), 
                new SyncClient.JInt((long)(int.Parse(_rowText[8])), true).GetLeftValue());


            m_RoomSettingGeometry.Add(_tempElement.Idx, _tempElement);
        }

        for (int i = 0; i < _csv_CashMent.Length - 1; i++)
        {
            string[] _rowText = _csv_CashMent[i].Split(';');

            DB_DATA_CASH_MENT _tempElement = new DB_DATA_CASH_MENT();

            _tempElement.Idx = int.Parse(_rowText[0]);
            // 갱신된 내용인지 나타내는 컬럼
            _tempElement.Updated = int.Parse(_rowText[1]);

            _tempElement.Type = int.Parse(_rowText[2]);
            _tempElement.Info = _rowText[3];

            m_CashMent.Add(_tempElement.Idx, _tempElement);
        }

        for (int i = 0; i < _csv_ItemMinorKindName.Length - 1; i++)
        {
            string[] _rowText = _csv_ItemMinorKindName[i].Split(';');

            DB_DATA_ITEMMINORKIND_NAME _tempElement = new DB_DATA_ITEMMINORKIND_NAME();

            _tempElement.Idx = int.Parse(_rowText[0]);
            _tempElement.ItemMinorKind = int.Parse(_rowText[1]);
            _tempElement.Name = _rowText[2];

            m_ItemMinorKindName.Add(_tempElement.Idx, _tempElement);
        }

        for (int i = 0; i < _csv_NoticeMent.Length - 1; i++)
        {
            string[] _rowText = _csv_NoticeMent[i].Split(';');
            DB_DATA_NOTICE_MENT _tempElement = new DB_DATA_NOTICE_MENT();
            _tempElement.Idx = int.Parse(_rowText[0]);
            _tempElement.NoticeKind = int.Parse(_rowText[1]);
            _tempElement.PageValue = int.Parse(_rowText[2]);
            _tempElement.Info = _rowText[3];

            m_NoticeMent.Add(_tempElement.Idx, _tempElement);
        }

        yield break;
    }

    /// <summary>
    /// Reads the mount, pet and transform tables. All three share one layout: index in column 0,
    /// model index in column 2 and text in column 3, with column 1 not read.
    /// </summary>
    public IEnumerator CSVIllustratedBook()
    {
        string filename = m_CSVFilesPos + @"ILLUSTRATEDBOOK_MOUNT.csv";
        string petfilename = m_CSVFilesPos + @"ILLUSTRATEDBOOK_PET.csv";
        string transformfilename = m_CSVFilesPos + @"ILLUSTRATEDBOOK_TRANSFORM.csv";

        string[] _csv_TableMount = File.ReadAllText(filename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_TablePet = File.ReadAllText(petfilename).Replace("\r", string.Empty).Split('\n');
        string[] _csv_TableTransform = File.ReadAllText(transformfilename).Replace("\r", string.Empty).Split('\n');

        string[] rowText;

        for (int i = 0; i < _csv_TableMount.Length - 1; ++i)
        {
            rowText = _csv_TableMount[i].Split(';');

            DB_IllustratedBook_Data _data = new DB_IllustratedBook_Data();
            _data.Idx = int.Parse(rowText[0]);
            _data.ModelIdx = int.Parse(rowText[2]);
            _data.Info = rowText[3];

            m_IllustratedBookMount.Add(_data.Idx, _data);
        }

        for (int i = 0; i < _csv_TablePet.Length - 1; ++i)
        {
            rowText = _csv_TablePet[i].Split(';');

            DB_IllustratedBook_Data _data = new DB_IllustratedBook_Data();
            _data.Idx = int.Parse(rowText[0]);
            _data.ModelIdx = int.Parse(rowText[2]);
            _data.Info = rowText[3];

            m_IllustratedBookPet.Add(_data.Idx, _data);
        }

        for (int i = 0; i < _csv_TableTransform.Length - 1; ++i)
        {
            rowText = _csv_TableTransform[i].Split(';');

            DB_IllustratedBook_Data _data = new DB_IllustratedBook_Data();
            _data.Idx = int.Parse(rowText[0]);
            _data.ModelIdx = int.Parse(rowText[2]);
            _data.Info = rowText[3];

            m_IllustratedBookTransform.Add(_data.Idx, _data);
        }

        yield break;
    }

    /// <summary>
    /// Returns the lines of a file in the local folder with carriage returns stripped. When the
    /// file ends with a line break, the last element is empty, which is why every parse loop stops
    /// at Length - 1. A file without a trailing line break has its last row skipped by those loops.
    /// </summary>
    private string[] ReadCSVFile( string _fileName )
    {
        return System.IO.File.ReadAllText( m_CSVFilesPos + _fileName ).Replace( "\r", string.Empty ).Split( '\n' );
    }

    /// <summary>
    /// Appends each file's lines to texts in the order of the names, so callers index texts by the
    /// same position as the name array.
    /// </summary>
    private void ReadCSVFile( string[] _fileNames, List<string[]> texts )
    {
        for ( int i = 0, length = _fileNames.Length; i < length; ++i )
        {
            texts.Add( ReadCSVFile( _fileNames[i] ) );
        }
    }

    /// <summary>
    /// Applies the same line splitting as ReadCSVFile to the text of a finished WWW request.
    /// </summary>
    private string[] ReadCSVFileForAndroid( WWW _fileWWW )
    {
        return _fileWWW.text.Replace("\r", string.Empty).Split('\n');
    }

    private IEnumerator ReadCSVFileForAndroid( string[] _fileNames, List<string[]> texts )
    {
        // Starts every request at once, each on the local folder path plus the file name, before
        // polling any of them.
        WWW[] wwws = new WWW[_fileNames.Length];

        for ( int i = 0, length = _fileNames.Length; i < length; ++i )
        {
            wwws[i] = new WWW( m_CSVFilesPos + _fileNames[i] );
        }

        bool isAllDone = true;
        // Each pass yields one frame, resets the flag, and clears it if any request is still
        // running. The loop ends on the first frame where every request reports done.
        while ( true )
        {
            isAllDone = true;
            yield return null;
            for ( int i = 0, length = wwws.Length; i < length; ++i )
            {
                if ( wwws[i].isDone == false )
                {
                    isAllDone = false;
                }
            }
            if ( isAllDone )
            {
                break;
            }
        }

        // Results are appended in name order, regardless of which request finished first.
        for ( int i = 0, length = wwws.Length; i < length; ++i )
        {
            texts.Add( ReadCSVFileForAndroid( wwws[i] ) );
        }
    }

    /// <summary>
    /// Generic row loader for types that implement TableSetable and have a parameterless
    /// constructor. Each row except the last split element is split on semicolons and handed to
    /// SetTable. It is then stored under the key GetKey returns, so a repeated key throws.
    /// </summary>
    private void DataTableSetting<T>(string[] _data, Dictionary<int, T> _table) where T: TableSetable, new()
    {
        string[] _rowText;

        for (int i = 0; i < _data.Length - 1; ++i)
        {
            _rowText = _data[i].Split(';');

            T _item = new T();

            _item.SetTable(_rowText);

            _table.Add(_item.GetKey(), _item);
        }
    }
	
}
