// The player's part of the scene for the chat window (ChattingManager's tabs, input, macro rows, per-tab filters, the
// chat-line popup, the top notice, the speech bubble), the social window's sub-windows and the party frame's view tabs,
// with their inspector bindings, as the real scene held them. Built by PlayerScene.Build.
using System;
using System.Collections.Generic;
using StandIn;
using UnityEngine;
using static PlayerScene;

public static class ChatScene
{
	// the five chat kinds of a filter row, in the order of OptionManager.m_ChatSetup's values
	static readonly string[] s_Kinds = { "Normal", "Wisper", "Party", "Guild", "All" };

	public static void Build(GameObject _ui)
	{
		ChattingManager chat = PlayerScene.Get<ChattingManager>();
		chat.m_MaxInPutLength = 50;
		chat.m_FullModeListCount = 30;
		chat.m_BaseModeListCount = 4;
		chat.m_WhisperListCount = 5;
		chat.m_BaseModeListDeleteTime = 10f;
		chat.m_AllChatLevelLimit = 10;

		// the tabs, one per chat type, each with its lit button and label: a click selects the tab
		chat.m_FullModeTabButtonObject = new List<GameObject>();
		chat.m_FullModeTabButton = new List<GameObject>();
		chat.m_FullModeTabLabels = new List<UILabel>();
		for (SyncClient.ChatType type = SyncClient.ChatType.ChatType_Normal; type < SyncClient.ChatType.ChatType_End; ++type)
		{
			GameObject tab = Child(chat, "ChatTab" + type);
			tab.AddComponent<GameChattingType>().m_ButtonChatType = type;
			Bind(tab, chat, "SetFullModeTabClick", tab);
			chat.m_FullModeTabButtonObject.Add(tab);
			chat.m_FullModeTabButton.Add(Child(tab, "On"));
			chat.m_FullModeTabLabels.Add(Child<UILabel>(tab, "Label"));
		}

		GameObject root = Child(_ui, "Chat");
		chat.m_ChatMainObject = root;
		chat.m_BaseChatting = Child(root, "Base");
		chat.m_BaseModeTextUITable = Child<UITable>(chat.m_BaseChatting, "List");
		chat.m_BaseModeTextListAnchor = chat.m_BaseModeTextUITable.gameObject;
		chat.m_BaseModeBackGround = Child<UISprite>(chat.m_BaseChatting, "Background");

		GameObject full = chat.m_FullChatting = Child(root, "Full");
		full.SetActive(false);

		// the list of lines
		chat.m_FullModeUIScrollView = Child(full, "Lines");
		chat.m_FullModeUIScrollView.AddComponent<UIScrollView>();
		chat.m_FullModeTextUITable = Child<UITable>(chat.m_FullModeUIScrollView, "List");
		chat.m_FullModeTextListAnchor = chat.m_FullModeTextUITable.gameObject;

		// the input zone: whisper name, text, send / last message / my location
		chat.m_TextInPutZone = Child(full, "InputZone");
		chat.m_WhisperUIInput = Child<UIInput>(chat.m_TextInPutZone, "Whisper");
		EventDelegate.Add(chat.m_WhisperUIInput.onChange, new EventDelegate(chat, "WhisperInPutOnChange"));
		chat.m_ChatTextUIInput = Child<UIInput>(chat.m_TextInPutZone, "Input");
		EventDelegate.Add(chat.m_ChatTextUIInput.onChange, new EventDelegate(chat, "MessageInPutOnChange"));
		EventDelegate.Add(chat.m_ChatTextUIInput.onSubmit, new EventDelegate(chat, "MessageInputOnEnd"));
		chat.m_ChatTextLabel = Child<UILabel>(chat.m_ChatTextUIInput.gameObject, "Label");
		Bind(chat.m_MessageSendButton = Child(chat.m_TextInPutZone, "Send"), chat, "MessengerSend");
		Bind(chat.m_LastMessageSendButton = Child(chat.m_TextInPutZone, "LastMessage"), chat, "LastSendMessage");
		Bind(chat.m_MyLocationButton = Child(chat.m_TextInPutZone, "MyLocation"), chat, "MyLocationButton");
		chat.m_AllChatLimitObject = Child(full, "AllChatLimit");
		Bind(Child(full, "Close"), chat, "FullChatToBase");
		Bind(Child(full, "MacroButton"), chat, "MacroSettingButton");
		Bind(Child(full, "SetupButton"), chat, "ChatSetupPopupOpen");

		// macro rows (Data3.bin): the row's click uses it, its input's submit saves it
		GameObject macros = chat.m_MessageMacroScrollView = Child(full, "Macros");
		macros.AddComponent<UIScrollView>();
		macros.SetActive(false);
		chat.m_MessageMacroGrid = Child<UIGrid>(macros, "Grid");
		chat.m_MessageMacroList = new List<GameChatMacroList>();
		for (int i = 0; i < 30; ++i)
		{
			GameChatMacroList row = Child<GameChatMacroList>(chat.m_MessageMacroGrid.gameObject, "Macro" + i);
			row.m_ChatManager = chat;
			row.m_MyObject = row.gameObject;
			row.m_MyUIInput = Child<UIInput>(row.gameObject, "Input");
			row.m_MyUILabel = Child<UILabel>(row.m_MyUIInput.gameObject, "Label");
			row.m_MyUIInput.label = row.m_MyUILabel;
			EventDelegate.Add(row.m_MyUIInput.onSubmit, new EventDelegate(row, "MacroSubmit"));
			Bind(row.gameObject, chat, "MessageMacroUse", row.gameObject);
			chat.m_MessageMacroList.Add(row);
		}

		// per-tab filters (Data4.bin): rows of the five chat kinds, each row's check mark the list entry
		GameObject setup = chat.m_ChatSetupObject = Child(full, "Setup");
		setup.SetActive(false);
		chat.m_ChatSetupNormalList = SetupRows(setup, chat, "Normal", "ChatSetupNormalButton");
		chat.m_ChatSetupWisperList = SetupRows(setup, chat, "Wisper", "ChatSetupWisperButton");
		chat.m_ChatSetupPartyList = SetupRows(setup, chat, "Party", "ChatSetupPartyButton");
		chat.m_ChatSetupGuildList = SetupRows(setup, chat, "Guild", "ChatSetupGuildButton");
		chat.m_ChatSetupAllList = SetupRows(setup, chat, "All", "ChatSetupAllButton");

		// the popup of a clicked line: its name, then add friend, block, linked item, location
		GameObject click = chat.m_FullModeListClickPopup = Child(full, "LineMenu");
		click.SetActive(false);
		chat.m_FullModeListNickNameLabel = Child<UILabel>(click, "Name");
		string[] items = { "Name", "Friend", "Block", "LinkItem", "Location" };
		string[] methods = { null, "FullModeClickFriendInvite", "FullModeClickBlock", "FullModeClickLinkItem", "FuillModeLocationButton" };
		chat.m_FullModeListClickLabels = new List<UILabel>();
		for (int i = 0; i < items.Length; ++i)
		{
			GameObject item = Child(click, items[i] + "Button");
			if (methods[i] != null)
				Bind(item, chat, methods[i]);
			chat.m_FullModeListClickLabels.Add(item.AddComponent<UILabel>());
		}
		chat.m_FullModeListLinkItemButton = chat.m_FullModeListClickLabels[3].gameObject;

		// the speech bubble every character gets a copy of over its head
		GameChatBox box = Child<GameChatBox>(root, "TalkBox");
		box.m_FontLength = 15;
		box.m_TextLabel = Child<UILabel>(box.gameObject, "Label");
		chat.m_TalkBoxObject = box.gameObject;

		// the top notice: the background slides in, then the label runs across
		chat.m_TopNoticeBackground = Child(root, "TopNotice");
		chat.m_TopNoticeBackground.SetActive(false);
		chat.m_BackgroundTween = chat.m_TopNoticeBackground.AddComponent<TweenPosition>();
		EventDelegate.Add(chat.m_BackgroundTween.onFinished, new EventDelegate(chat, "NoticeBackGroundActionEnd"));
		chat.m_TopNoticeLabel = Child<UILabel>(chat.m_TopNoticeBackground, "Label");
		chat.m_TopNoticeLabel.gameObject.SetActive(false);
		chat.m_LabelTween = chat.m_TopNoticeLabel.gameObject.AddComponent<TweenPosition>();
		EventDelegate.Add(chat.m_LabelTween.onFinished, new EventDelegate(chat, "NoticeLabelActionEnd"));
	}

	// the social window's tabs, the guild's and the lover's pages (m_TabPopupObjects, by SocialPopupType), its sub-windows with
	// their inputs' name checks and their buttons; the list, the user panel and the friend/block add panel shared by the other tabs
	public static void BuildSocial()
	{
		GamePopupSocial social = PlayerScene.Get<GamePopupSocial>();
		GamePopupManager gpm = PlayerScene.Get<GamePopupManager>();
		GameObject go = social.gameObject;
		foreach (string tab in new[] { "Friend", "Guild", "Lover", "Block" })
			Bind(Child(go, tab + "Tab"), social, tab + "Button");
		GameObject guildPage = social.m_TabPopupObjects[(int)SocialPopupType.Type_Guild] = Child(go, "GuildPage");
		GameObject loverPage = social.m_TabPopupObjects[(int)SocialPopupType.Type_Lover] = Child(go, "LoverPage");
		Holds(social, guildPage, "m_GuildNoticePopupFunc", "m_SearchGuildInfoFunc", "m_GuildSearchGrid", "m_GuildSearchListPrefab");
		Holds(social, loverPage, "m_FamilyInfoFunc", "m_FamilyAvatarFunc", "m_FamilyMissionFunc");
		guildPage.SetActive(false);
		loverPage.SetActive(false);
		// a found guild's row passes itself
		Bind(social.m_GuildSearchListPrefab.gameObject, gpm, "GuildFindListClick", social.m_GuildSearchListPrefab.gameObject);

		PopupFriendInviteBlock add = Filled(social.m_FriendInviteBlockInsertFunc = Child<PopupFriendInviteBlock>(go, "FriendBlockAdd"));
		EventDelegate.Add(add.m_IDInput.onChange, new EventDelegate(add, "NickNameCheck"));
		Bind(Child(add.gameObject, "AddButton"), gpm, "FriendInviteBlockButton");

		PopupGuildCreateFunc create = Filled(social.m_GuildCreatePopupFunc = Child<PopupGuildCreateFunc>(guildPage, "GuildCreate"));
		GuildLimits(create);
		EventDelegate.Add(create.m_IDInput.onChange, new EventDelegate(create, "GuildNameCheck"));
		Bind(create.m_GuildCreateButton, gpm, "SocialPopupGuildCreate");

		// the user panel: its armour and hand slots, its status labels as many as it reads
		PopupSocialUserInfoFunc user = social.m_ListUserInfoFunc = Child<PopupSocialUserInfoFunc>(go, "m_ListUserInfoFunc");
		user.m_Object = user.gameObject;	// the panel SetUserInfoData opens, GamePopupSocial.UserInfoFuncOnOff closes
		EquipSlots(user.gameObject, user.gameObject, user.m_UseItemsPos, user.m_WarriorInfo, user.m_HunterInfo, user.m_WarlockInfo, user.m_PaladinInfo, user.m_RougeInfo, user.m_MageInfo);
		user.m_StateTopLabel = new UILabel[5];
		user.m_StateLeftLabel = new UILabel[11];
		user.m_StateRightLabel = new UILabel[12];
		user.m_StatePvpLabel = new UILabel[10];
		// its buttons (hidden on my own info): whisper, party, delete or promote (its label), demote, banish
		Holds(user, user.gameObject, "m_PopupButtons");
		Bind(Child(user.m_PopupButtons, "Whisper"), gpm, "SocialUserInfoPopupClickLeft");
		Bind(Child(user.m_PopupButtons, "Party"), gpm, "SocialUserInfoPopupClickCenter");
		Holds(user, Bind(Child(user.m_PopupButtons, "Right"), gpm, "SocialUserInfoPopupClickRight"), "m_CommomRightLabel");
		Holds(user, user.m_PopupButtons, "m_GuildRankDownButton", "m_GuildMeberBanishButton");
		Bind(user.m_GuildRankDownButton, gpm, "SocialPopupUserInfoRankDownButton");
		Bind(user.m_GuildMeberBanishButton, gpm, "UnConnectUserButton");
		Filled(user);
		user.m_Object.SetActive(false);

		PopupGuildInviteFunc guild = Filled(social.m_GuildUserInvitePopupFunc = Child<PopupGuildInviteFunc>(guildPage, "GuildInfo"));
		EventDelegate.Add(guild.m_IDInput.onChange, new EventDelegate(guild, "GuildInviteNameCheck"));
		Bind(guild.m_InviteButton, gpm, "SocialPopupGuildInvite");
		Bind(guild.m_GuildExitButton, gpm, "SocialPopupGuildExit");
		Bind(guild.m_GuildDissolutionButton, gpm, "SocialPopupGuildDissolution");

		// the search panel is a creation panel (GamePopupManager.SocialPopupGuildFind refills its texts): the same limits
		PopupGuildCreateFunc search = Filled(social.m_GuildSearchPopupFunc = Child<PopupGuildCreateFunc>(guildPage, "GuildSearch"));
		GuildLimits(search);
		EventDelegate.Add(search.m_IDInput.onChange, new EventDelegate(search, "GuildNameCheck"));
		Bind(search.m_GuildCreateButton, gpm, "SocialPopupGuildFind");
	}

	// the party frame's three views (members, damage, DPS): each tab button passes its selected mark, the list entry
	public static void BuildParty(GameObject _ui)
	{
		GamePartyManager party = PlayerScene.Get<GamePartyManager>();
		GameObject tabs = Child(_ui, "PartyTabs");
		party.m_MainUiTabList = new List<GameObject>();
		foreach (string name in new[] { "Party", "Damage", "Dps" })
		{
			GameObject tab = Child(tabs, name);
			GameObject on = Child(tab, "On");
			Bind(tab, party, "MainUITabButton", on);
			party.m_MainUiTabList.Add(on);
		}
		// the leave button with its label
		Holds(party, party.gameObject, "m_PartyOutButton");
		Holds(party, party.m_PartyOutButton, "m_PartyOutButtonLabel");
		Bind(party.m_PartyOutButton, party, "PartyQuit");
	}

	// the guild creation's terms: level 10, two friends, 10,000 gold
	static void GuildLimits(PopupGuildCreateFunc _func)
	{
		_func.GuildCreateLevelLimit = 10;
		_func.GuildCreateFriendCountLimit = 2;
		_func.GuildCreateGoldLimit = 10000;
	}

	static T Filled<T>(T _component) where T : Component
	{
		Engine.FillPlaceholders(_component);
		return _component;
	}

	static List<GameObject> SetupRows(GameObject _setup, ChattingManager _chat, string _name, string _method)
	{
		List<GameObject> list = new List<GameObject>();
		GameObject rows = Child(_setup, _name);
		for (int i = 0; i < 5; ++i)
		{
			GameObject row = Child(rows, s_Kinds[i]);
			GameObject check = Child(row, "Check");
			check.AddComponent<UISprite>().spriteName = "Check";
			Bind(row, _chat, _method, check);
			list.Add(check);
		}
		return list;
	}
}
