// The lobby scene and the lobby windows' prefabs, as the host holds them: what the code finds by component
// type rather than by path (the left menu's slide, the menu buttons' window types, the window scripts, the
// package views of the scene's package window and their lobby buttons, the top bar's drop-down rows), the
// buttons bound to handlers by name, and the tabs' start order.
using System;
using System.Collections.Generic;
using System.Linq;
using NobDefine;
using UnityEngine;

static class Lobby
{
	// The lobby's manager sits beside the scene's LobbyBackground, under one root.
	public static void Scene()
	{
		Transform views = GameObject.Find("UI Root/Camera/window(SpecialPackage)/using").transform;
		WindowSpecialPackage.type[] growUps = { WindowSpecialPackage.type.GrowUp, WindowSpecialPackage.type.GrowUp2,
			WindowSpecialPackage.type.GrowUp3, WindowSpecialPackage.type.GrowUp4, WindowSpecialPackage.type.GrowUp5 };
		for (int i = 0; i < growUps.Length; i++)
		{
			SpecialPackageViewGrowUp growUp = Package<SpecialPackageViewGrowUp>(views, growUps[i], 3401 + i);
			growUp.m_MinLv = i * 10;
			growUp.m_MaxLv = i * 10 + 20;
			for (int j = 1; j <= 2; j++)	// the reward rows: the free one, then one level's
			{
				growUp.transform.FindChild("Scroll View/Grid/Item" + j).gameObject.AddComponent<GrowUpItemRenderer>();
				growUp.transform.FindChild("Scroll View/Grid/Item" + j + "/btnGet/Label").gameObject.AddComponent<UILabel>();
			}
		}
		// The seven-day event attendance, shown at the lobby's entry.
		SpecialAttend attend = new GameObject("SpecialAttend").AddComponent<SpecialAttend>();
		attend.transform.parent = views;
		attend.m_type = WindowSpecialPackage.type.SpecialAttend;
		attend.m_isShowLobby = true;
		for (int i = 0; i < 7; i++)
			attend.transform.FindChild("Mark/" + i).gameObject.AddComponent<UISprite>();	// a day's mark
		// The daily attendance board's day stamps.
		for (int i = 1; i <= Constant.MAX_ATTEND_COUNT; i++)
			GameObject.Find("UI Root/Camera/Popup(AttendReward)/AttendCheck/" + i).AddComponent<UISprite>();
		// The first growth package's lobby button.
		GameObject growUpButton = GameObject.Find("UI Root/Camera_InGame/UnderArea/btnSpecialPackage (2)");
		growUpButton.SetActive(false);
		SpecialPackageLobbyButtonGrowUp lobbyButton = growUpButton.AddComponent<SpecialPackageLobbyButtonGrowUp>();
		lobbyButton.m_type = WindowSpecialPackage.type.GrowUp;
		lobbyButton.m_TableId = 3401;
		growUpButton.AddComponent<NoblessButton>().setMethod(growUpButton, "OnClickBtn");
		growUpButton.SetActive(true);
		// The other packages' views, each with its shop row: the daily shop's day pack (a mark a day), the
		// banners' packages, the CRM offers, the seasonal set the shop offers.
		Package<SpecialPackageViewDayPack>(views, WindowSpecialPackage.type.DayPack_1, 3411);
		for (int i = 0; i < 7; i++)
			views.FindChild("DayPack_1/Group/" + i).gameObject.AddComponent<UISprite>();
		Package<SpecialPackageViewDaily>(views, WindowSpecialPackage.type.Daily, 3421);
		Package<SpecialPackageViewRefShopTable>(views, WindowSpecialPackage.type.StoryPack, 3431);
		Package<SpecialPackageViewRefShopTable>(views, WindowSpecialPackage.type.ChallengePack, 3432);
		Package<SpecialPackageViewCrm>(views, WindowSpecialPackage.type.crm, 0).m_packageIdList.AddRange(new[] { 3441, 3442 });
		Package<SpecialPackageViewRefShopTableMultyData>(views, WindowSpecialPackage.type.Seasonal_3_2, 0).m_tableids = new List<int> { 3461, 3462 };
		for (int i = 0; i < 2; i++)	// the seasonal set's buy buttons, a shop row each: the price, or bought
			views.FindChild("Seasonal_3_2/btnPurchase (" + i + ")/Label").gameObject.AddComponent<UILabel>();
		// The lobby's package buttons: the daily package, the CRM offer, growth 2 to 5.
		LobbyButton<SpecialPackageLobbyButtonDaily>("(1)", WindowSpecialPackage.type.Daily, 3421);
		LobbyButton<SpecialPackageLobbyButtonCRM>("(3)", WindowSpecialPackage.type.crm, 3441);
		for (int i = 1; i < growUps.Length; i++)
			LobbyButton<SpecialPackageLobbyButtonGrowUp>("(" + (i + 4) + ")", growUps[i], 3401 + i);
		GameObject.Find("UI Root/Camera/LeftPanel/Group").AddComponent<TweenPosition>().enabled = false;	// the left menu's slide
		GameObject.Find("UI Root/Camera/InfoPopup").AddComponent<InfoPopup>();	// the hero and item info popups' root
		// The message box's dark overlay holds no button: the box gives it one (closing it) when it first places a tooltip.
		new GameObject("dark").transform.parent = GameObject.Find("UI Root/Camera/window(CommonBox)").transform;
		GameObject manager = new GameObject("LobbyUIManager");
		manager.transform.parent = new GameObject("Lobby").transform;
		foreach ((string path, UI_Type type) in s_menus)
		{
			GameObject button = GameObject.Find(path);
			button.AddComponent<SetUIType>().type = type;
			UIButtonMessage message = button.AddComponent<UIButtonMessage>();
			message.target = manager;
			message.functionName = "Open";
		}
		// The left menu's buttons, each marked with the page it opens (VillageLeftMenu.ShowButton).
		foreach (LeftMenuType page in Enum.GetValues(typeof(LeftMenuType)).Cast<LeftMenuType>().Skip(1))
		{
			GameObject button = GameObject.Find("UI Root/Camera/LeftPanel/Group/LeftMenu/Btn_" + page);
			button.AddComponent<NoblessButton>();
			button.AddComponent<LeftMenuButtonType>().type = page;
		}
		// The stamina and currency drop-downs' rows, one a kind.
		for (ITEM_TYPE type = ITEM_TYPE.Stamina_Story; type <= ITEM_TYPE.Stamina_PowerWarfare; type++)
		{
			GameObject row = GameObject.Find("UI Root/Camera/TopArea/TOP_AP/Object/" + type);
			row.AddComponent<NoblessButton>();
			row.AddComponent<TopMenuBtnItemActionPoint>().m_type = type;
		}
		foreach (ITEM_TYPE type in new[] { ITEM_TYPE.Gold, ITEM_TYPE.Point_PVP, ITEM_TYPE.Point_Social, ITEM_TYPE.Point_Guild, ITEM_TYPE.Special_Event_Coin })
		{
			GameObject row = GameObject.Find("UI Root/Camera/TopArea/TOP_Goods/Object/" + type);
			row.AddComponent<NoblessButton>();
			row.AddComponent<TopMenuBtnItemCurrency>().m_type = type;
		}
		manager.AddComponent<LobbyUIManager>();
	}

	// A view of the scene's package window, for its package type and shop row.
	static T Package<T>(Transform views, WindowSpecialPackage.type type, int tableId) where T : SpecialPackageViewBase
	{
		GameObject view = new GameObject(type.ToString());
		view.transform.parent = views;
		T script = view.AddComponent<T>();
		script.m_type = type;
		script.m_TableId = tableId;
		view.transform.FindChild("btnPurchase/Label").gameObject.AddComponent<UILabel>();	// the price, days left, or bought
		return script;
	}

	// A package button of the lobby's under area (inactive while its script wakes, as the growth button).
	static void LobbyButton<T>(string number, WindowSpecialPackage.type type, int tableId) where T : SpecialPackageLobbyButton
	{
		GameObject button = GameObject.Find("UI Root/Camera_InGame/UnderArea/btnSpecialPackage " + number);
		button.SetActive(false);
		T script = button.AddComponent<T>();
		script.m_type = type;
		script.m_TableId = tableId;
		button.AddComponent<NoblessButton>().setMethod(button, "OnClickBtn");
		button.SetActive(true);
	}

	// The menu buttons, each opening its window through LobbyUIManager.Open(GameObject) by its SetUIType.
	static readonly (string path, UI_Type type)[] s_menus = {
		("UI Root/Camera_InGame/UnderArea/Lobby_StoryMode", UI_Type.SelectAct),
		("UI Root/Camera_InGame/UnderArea/Lobby_ChallengeMode", UI_Type.SelectExtraMode),
		("UI Root/Camera_InGame/UnderArea/Lobby_Character", UI_Type.Character),
		("UI Root/Camera_InGame/UnderArea/Lobby_Friend", UI_Type.Friend),
		("UI Root/Camera_InGame/UnderArea/Lobby_Collection", UI_Type.Collection),
		("UI Root/Camera_InGame/UnderArea/Lobby_Guild", UI_Type.Guild),
		("UI Root/Camera_InGame/UnderArea/Lobby_Adventure", UI_Type.AdventureMap),
		("UI Root/Camera_InGame/UnderArea/Lobby_Shop", UI_Type.Shop),
		("UI Root/Camera_InGame/UnderArea/SpecialEvent", UI_Type.SpecialEvent),
		("UI Root/Camera_InGame/UnderArea/StepEvent", UI_Type.StepEvent),
		("UI Root/Camera/TopArea/TOP_Quest", UI_Type.Quest),
		("UI Root/Camera/TopArea/TOP_Present", UI_Type.Present),
		("UI Root/Camera_InGame/UnderArea/EventPlayingGame", UI_Type.EventUI),
		("UI Root/Camera/TopArea/TOP_Profile/AccountSkillButton", UI_Type.AccountSkill),
		("UI Root/Camera_InGame/UnderArea/Lobby_Codex", UI_Type.Codex),
		("UI Root/Camera/TopArea/TOP_Profile", UI_Type.Profile),
		("UI Root/Camera/TopArea/TOP_Setting", UI_Type.Setting),
		("UI Root/Camera_InGame/UnderArea/Lobby_Chat", UI_Type.Chatting),
	};

	// The window prefabs that LobbyUIManager.MakeList loads, by path, and the script each one holds.
	static readonly (string path, Type script)[] s_windows = {
		("UI/Shop/window(shop)", typeof(EventLobbyShop)),
		("UI/Profile/window(profile)", typeof(EventLobbyProfile)),
		("UI/Dungeon/window(SelectAct)", typeof(WindowSelectAct)),
		("UI/Dungeon/window(StageInfo)", typeof(WindowStageInfo)),
		("UI/Dungeon/window(DeckAndFrendSelect)", typeof(WindowDeckAndFrendSelect)),
		("UI/ExtraMode/window(SelectExtraMode)", typeof(WindowSelectExtraMode)),
		("UI/PVP/Window(PVPInfo)", typeof(WindowPVPInfo)),
		("UI/Chatting/window(chat)", typeof(WindowChatting)),
		("UI/Quest/window(quest)", typeof(WindowQuest)),
		("UI/Collection/window(collection)", typeof(WindowCollection)),
		("UI/Lobby/Window(PopupGacha)", typeof(PopupGacha)),
		("UI/Garmun/window(garmunRaid)", typeof(GarmunRaidReady)),
		("UI/Combination/window(combination)", typeof(WindowCombination)),
		("UI/Lobby/window(SpecialEvent)", typeof(WindowSpecialEvent)),
		("UI/Lobby/window(StepEvent)", typeof(WindowStepEvent)),
		("UI/Dungeon/Window(SecretParty)", typeof(WindowSecretReady)),
		("UI/Lobby/SecretRewardOpenPopup", typeof(SecretRewardOpenPopup)),
		("UI/PVP/Window(PVPAddInfo)", typeof(WindowPVPAddInfo)),
		("UI/Dungeon/window(WaveDungeonAddInfo)", typeof(WaveDungeonAddInfo)),
		("UI/Dungeon/window(TowerDungeon)", typeof(WindowTowerDungeon)),
		("UI/Dungeon/window(FierceBattle)", typeof(WindowFierceBattle)),
		("UI/Dungeon/window(FierceBattleParty)", typeof(WindowFierceBattleParty)),
		("UI/Garmun/window(GarmunBattleParty)", typeof(OnGarmunBattleParty)),
		("UI/Garmun/window(battleMap)", typeof(windowGarmunBattleMap)),
		("UI/Garmun/window(garmunBattlePlay)", typeof(OnGarmunBattlePlay)),
		("UI/Improve/window(improve)", typeof(WindowImprove)),
		("UI/Dungeon/window(FierceBattleRewardInfo)", typeof(WindowFierceBattleRewardInfo)),
		("UI/Dungeon/window(FierceBattleMatching)", typeof(WindowFierceBattleMatching)),
		("UI/Dungeon/window(FierceBattleRank)", typeof(WindowFierceBattleRank)),
		("UI/Adventure/window(AdventureDeck)", typeof(WindowAdventureDeck)),
		("UI/Adventure/window(AdventureMap)", typeof(WindowAdventureMap)),
		("UI/PowerWarfare/Window(PowerWarfareDeck)", typeof(WindowPowerWarfareDeck)),
		("UI/PowerWarfare/Window(PowerWarfareInfo)", typeof(WindowPowerWarfareInfo)),
		("UI/PowerWarfare/Window(PowerWarfarePlay)", typeof(WindowPowerWarfarePlay)),
		("UI/PowerWarfare/Window(PowerWarfareRank)", typeof(WindowPowerWarfareDetailInfo)),
		("UI/PowerWarfare/Window(PowerWarfareReward)", typeof(WindowPowerWarfareReward)),
		("UI/Costume/window(costume)", typeof(WindowCostume)),
		("UI/Gacha/char1", typeof(GachaViewerChar1)),
		("UI/Gacha/item1", typeof(GachaViewerItem1)),
		("UI/Gacha/itemGet", typeof(GachaViewerItem1)),
	};

	// The settings window's options: the option, its toggle group, how many values (on/off options: 0 off, 1 on).
	static readonly (OptionManager.Group, int, int)[] s_options = {
		(OptionManager.Group.GraphicQuality, (int)UI_TOGGLE_GROUP.Option_System_Graphics, 3),
		(OptionManager.Group.FrameRate, (int)UI_TOGGLE_GROUP.Option_System_Frame, 3),
		(OptionManager.Group.ShowSkillEvent, (int)UI_TOGGLE_GROUP.Option_System_SkillCamera, 2),
		(OptionManager.Group.ShowEffect, (int)UI_TOGGLE_GROUP.Option_System_Shadow, 2),
		(OptionManager.Group.AutoTurnOffDisplay, (int)UI_TOGGLE_GROUP.Option_System_AutoDisplayOff, 2),
		(OptionManager.Group.Hud, (int)UI_TOGGLE_GROUP.Option_System_HUD, 2),
		(OptionManager.Group.Sound_BGM, (int)UI_TOGGLE_GROUP.Option_System_BGM, 2),
		(OptionManager.Group.Sound_Se, (int)UI_TOGGLE_GROUP.Option_System_SE, 2),
		(OptionManager.Group.push_sdk_day, 101, 2),
		(OptionManager.Group.push_sdk_night, 102, 2),
		(OptionManager.Group.push_local_ap_story, 103, 2),
		(OptionManager.Group.push_local_ap_pvp, 104, 2),
	};

	// The item lists' sort choices, in ItemFilterType order.
	static readonly string[] s_itemFilters = new[] { ItemFilterType.GRADE, ItemFilterType.ENCHANT, ItemFilterType.SETINDEX, ItemFilterType.PART }.Select(f => f.ToString()).ToArray();

	public static void RegisterPrefabs()
	{
		foreach ((string path, Type script) in s_windows)
			EngineHost.Prefabs[path] = prefab => prefab.AddComponent(script);
		RegisterWindowContent();
		// Prefab content the windows' code reads without looking it up: the hero list's filter choices, the
		// stone list's sort choices, the friend list's first row (the template of the others), the stage and
		// present lists' scroll bars.
		// (The hero list's filter: a row to pick for each choice, the list re-sorted on a change.)
		EngineHost.Prefabs["UI/Common/CharInvenScrollUI"] = prefab =>
		{
			UIPopupList filter = prefab.transform.FindChild("UnderPanel/Btn_Filter").GetComponent<UIPopupList>();
			filter.items.AddRange(Enum.GetNames(typeof(CharInvenFilter)));
			foreach (string item in filter.items)
			{
				GameObject row = filter.transform.FindChild("List/" + item).gameObject;
				UILabel label = row.AddComponent<UILabel>();
				label.text = item;
				EventDelegate pick = new EventDelegate(filter, "set_value");
				pick.parameters[0].obj = label;
				pick.parameters[0].field = "text";
				row.AddComponent<UIButton>().onClick.Add(pick);
			}
			filter.onChange.Add(new EventDelegate(prefab.AddComponent<SetCharScrollView>(), "CharacterInvenFilter"));
		};
		EngineHost.Prefabs["UI/Character/window(character)"] = prefab =>
		{
			prefab.AddComponent<EventLobbyCharacter>();
			prefab.transform.FindChild("Background_StoneScroll/Panel/underButton/Button_Filter").GetComponent<UIPopupList>().items
				.AddRange(s_itemFilters);
			// The deck tabs and the hero's deck marks, each for its deck number; the tabs' toggles started in
			// reverse, so that the first deck, started last, is the one picked.
			for (int i = Constant.MAX_DECK_KIND; i >= 1; i--)
			{
				prefab.transform.FindChild("Menu/OnCharacterInfo/HighUI/InDeckPos/Deck_" + i).GetComponent<IncludeDeckNum>().deckNum = (DECK_NUM)i;
				if (i <= Constant.USE_DECK_KIND)
				{
					GameObject tab = prefab.transform.FindChild("Menu/OnTeamSetting/Button_Deck" + i).gameObject;
					tab.GetComponent<DeckNumData>().m_deckNum = (DECK_NUM)i;
					tab.AddComponent<NoblessToggle>();
				}
			}
			Transform combination = prefab.transform.FindChild("Menu/OnCharacterCombination");
			combination.FindChild("Btn_Select").GetComponent<NoblessButton>().setMethod(combination.GetComponent<OnCharacterCombination>().gameObject, "OnClickCombination");
			Transform select = prefab.transform.FindChild("Menu/OnCharacterSelect");	// the choice box's pick button
			select.FindChild("HighUI/Btn_Select").GetComponent<NoblessButton>().setMethod(select.GetComponent<OnCharacterSelect>().gameObject, "OnClickSelect");
		};
		// The recipe row and the hero window's combination button call their scripts' OnClickCombination.
		EngineHost.Prefabs["UI/Combination/CombinationSlot"] = prefab =>
			prefab.transform.FindChild("ButtonCombination").GetComponent<NoblessButton>().setMethod(prefab.AddComponent<CombinationDataSlot>().gameObject, "OnClickCombination");
		EngineHost.Prefabs["UI/Friend/window(FriendList)"] = prefab =>
		{
			prefab.AddComponent<WindowFriendList>();
			Transform item = prefab.transform.FindChild("Scroll View/Grid/Item");
			item.gameObject.AddComponent<FriendListItemRenderer>();
			// The tabs, one toggle group in TAB_MODE order, and the row's buttons, told apart by their index.
			for (int i = 1; i <= 4; i++)
			{
				GameObject tab = prefab.transform.FindChild("btn (" + i + ")").gameObject;
				tab.AddComponent<NoblessToggle>().group = (int)UI_TOGGLE_GROUP.FriendList_Tab;
				tab.AddComponent<UIToggleAddOn>().m_Index = i;
				item.FindChild("btn (" + i + ")").gameObject.AddComponent<UIToggleAddOn>().m_Index = i;
			}
		};
		// The visit window's buttons: the visited player's profile, a friend request, a friendly battle.
		EngineHost.Prefabs["UI/Friend/window(visit)"] = prefab =>
		{
			prefab.AddComponent<FriendVisit>();
			foreach ((string button, string method) in new[] { ("Btn_Profile", "ShowFriendProfile"), ("Btn_FriendRequest", "SendFriendRequest"), ("Btn_FriendBattle", "OnClickFriendBattle") })
			{
				NoblessButton b = prefab.transform.FindChild(button).GetComponent<NoblessButton>();
				b.target = prefab;
				b.functionName = method;
			}
		};
		// The hall of fame's list holds its first row, the template of the others.
		EngineHost.Prefabs["UI/Dungeon/Window(HallOfFame)"] = prefab =>
		{
			prefab.AddComponent<WindowHallOfFame>();
			prefab.transform.FindChild("ScrollView/Grid").gameObject.AddComponent<UIGrid>();
			prefab.transform.FindChild("ScrollView/Grid/Slot").gameObject.AddComponent<RankSlot>();
		};
		// The guild window's tabs: each half's toggles one group, its first tab on and listed last (each
		// toggle's Start runs its onChange, so the last to start shows its tab).
		EngineHost.Prefabs["UI/Garmun/window(garmun)"] = prefab =>
		{
			prefab.AddComponent<EventLobbyGarmun>();
			Tabs(prefab, "NonRegisterUI/Toggle_NonRegister/", "toggle_create", "toggle_register");
			Tabs(prefab, "RegisterUI/Toggle_Register/", "toggle_garmunBattle", "toggle_raid", "toggle_ranking", "toggle_approve", "toggle_manager", "toggle_member", "toggle_info");
			// The raid ranking's tabs: the ranks' first (the members) and the ranks start last.
			StartOrder(prefab, "RegisterUI/GarmunRaid/RaidRewardInfo/RewardInfo/btnTab (2)", "RegisterUI/GarmunRaid/RaidRewardInfo/RewardInfo/btnTab (1)",
				"RegisterUI/GarmunRaid/RaidRewardInfo/toggle_reward", "RegisterUI/GarmunRaid/RaidRewardInfo/RankInfo/btnTab (3)",
				"RegisterUI/GarmunRaid/RaidRewardInfo/RankInfo/btnTab (2)", "RegisterUI/GarmunRaid/RaidRewardInfo/RankInfo/btnTab (1)", "RegisterUI/GarmunRaid/RaidRewardInfo/toggle_rank");
			// The guild battle's reward tabs, the season's starting last.
			StartOrder(prefab, "RegisterUI/GarmunBattle/GarmunBattleInfo/RewardInfo/btnTab (2)", "RegisterUI/GarmunBattle/GarmunBattleInfo/RewardInfo/btnTab (1)");
			// The reward rows: the attendance tiers (a row a tier of the table), the guild battle's season ranks,
			// the raid ranking's damage and rank rewards.
			for (int i = 0; i < 3; i++)
				prefab.transform.FindChild("RegisterUI/GarmunInfo/AttendRewardList/grid/" + i).gameObject.AddComponent<OnAttendRewardObject>();
			for (int i = 0; i < 5; i++)
			{
				prefab.transform.FindChild("RegisterUI/GarmunBattle/GarmunBattleInfo/RewardInfo/SeasonReward/Grid/item_" + i).gameObject.AddComponent<WaveRankRewardItem>();
				prefab.transform.FindChild("RegisterUI/GarmunRaid/RaidRewardInfo/RewardInfo/ScoreReward/Grid/item_" + i).gameObject.AddComponent<RaidRewardRender>();
				prefab.transform.FindChild("RegisterUI/GarmunRaid/RaidRewardInfo/RewardInfo/RankReward/Grid/item_" + i).gameObject.AddComponent<RaidRewardRender>();
			}
		};
		EngineHost.Prefabs["UI/Dungeon/window(StoryStageInfo)"] = prefab =>
		{
			prefab.AddComponent<WindowStoryStageInfo>();
			prefab.transform.FindChild("Scroll View").GetComponent<UIScrollView>().horizontalScrollBar = prefab.transform.FindChild("ScrollBar").GetComponent<UIScrollBar>();
		};
		// The settings window: its tab buttons, one toggle group, a toggle group per option, one toggle for
		// each of its values (SettingToggleValue), under the system and alarm tabs, and the licences button.
		EngineHost.Prefabs["UI/Option/window(setting)"] = prefab =>
		{
			prefab.AddComponent<EventLobbySetting>();
			foreach (string tab in new[] { "Btn_GameInfo", "Btn_Account", "Btn_GameAlram", "Btn_System" })	// the first tab starts last
				prefab.transform.FindChild("TabBtnGroup/" + tab).gameObject.AddComponent<NoblessToggle>().group = (int)UI_TOGGLE_GROUP.Option_Menu;
			foreach ((OptionManager.Group option, int group, int values) in s_options)
				for (int value = 0; value < values; value++)
				{
					GameObject toggle = prefab.transform.FindChild((group < 100 ? "SystemPanel/" : "AlramPanel/") + option + "/" + value).gameObject;
					toggle.AddComponent<UIToggle>().group = group;
					SettingToggleValue setting = toggle.AddComponent<SettingToggleValue>();
					setting.m_group = option;
					setting.m_value = value;
				}
			prefab.transform.FindChild("InfoPanel/Btn_license/Btn").gameObject.AddComponent<OnLicenseViewer>();
			// The intro popup's buttons, one a movie.
			for (int i = 1; i <= 4; i++)
				Button(prefab.transform.FindChild("InfoPanel").gameObject, prefab.transform.FindChild("InfoPanel/IntroPopup/Btn_Intro" + i), "OnClickIntro" + i);
		};
		// The codex: two season tabs (the first on) and the hero list's first item, the template of the others.
		EngineHost.Prefabs["UI/Codex/Panel(CharCodex)"] = prefab =>
		{
			prefab.AddComponent<WindowCharCodex>();
			for (int i = 1; i <= 2; i++)
			{
				Transform tab = prefab.transform.FindChild("highui/Grid/Season" + i);
				tab.gameObject.AddComponent<UIToggleAddOn>();
				tab.GetComponent<UIToggle>().startsActive = i == 1;
				tab.FindChild("Label").GetComponent<UILabel>();
			}
			prefab.transform.FindChild("highui/Scroll View/Grid/Item").gameObject.AddComponent<CodexItemRenderer>();
		};
		// The soul weapon window's tabs: the item slots each collects (the item, then its result, then
		// strengthen's materials) and the upgrade tab's two text groups. Its script is not public.
		EngineHost.Prefabs["UI/Character/window(SubWeaponEquip)"] = prefab =>
		{
			prefab.AddComponent(typeof(WindowBase).Assembly.GetType("WindowSubWeaponEquip"));
			prefab.transform.FindChild("Background_StoneScroll/Panel/underButton/Button_Filter").GetComponent<UIPopupList>().items.AddRange(s_itemFilters);
			foreach ((string tab, int slots) in new[] { ("info", 1), ("Strengthen", 2), ("upgrade", 2), ("Sell", 10) })
				for (int i = 1; i <= slots; i++)
					prefab.transform.FindChild("TabPanel/" + tab + "/Slot (" + i + ")").gameObject.AddComponent<LightWeightSlot>().m_deActivaleObject = new GameObject[0];
			for (int i = 1; i <= 5; i++)
				prefab.transform.FindChild("TabPanel/Strengthen/SlotGroup/Slot (" + i + ")").gameObject.AddComponent<LightWeightSlot>().m_deActivaleObject = new GameObject[0];
			foreach (string group in new[] { "TextGroup", "TextGroup (1)" })
				prefab.transform.FindChild("TabPanel/upgrade/" + group).gameObject.AddComponent<SubweaponItemInfoLabelGroup>();
		};
		// The account skill window's tabs; the one it opens on (attack) starts last.
		EngineHost.Prefabs["UI/AccountSkill/window(accountSkill)"] = prefab =>
		{
			prefab.AddComponent<WindowAccountSkill>();
			foreach (string tab in new[] { "Toggle_Add", "Toggle_Defence", "Toggle_Attack" })
				prefab.transform.FindChild(tab).gameObject.AddComponent<NoblessToggle>();
		};
		EngineHost.Prefabs["UI/Lobby/window(EventUI)"] = prefab =>
		{
			prefab.AddComponent<windowNoblessEvent>();
			// The tabs, one group of their own (a number no other window takes), told apart by their index; the play
			// time rewards' and the quest rows' (a group of six) taken stamps.
			for (int i = 1; i <= 4; i++)
			{
				GameObject tab = prefab.transform.FindChild("Menu/Toggle_" + i).gameObject;
				tab.AddComponent<NoblessToggle>().group = 60;
				tab.AddComponent<UIToggleAddOn>().m_Index = i;
			}
			for (int i = 1; i <= 6; i++)
			{
				prefab.transform.FindChild("EventPlayingGame/" + i + "/Complete").gameObject.AddComponent<UISprite>();
				Transform row = prefab.transform.FindChild("EventAchieve/ChildList/Grid/Group/" + (i - 1));
				row.gameObject.AddComponent<AchieveRewardData>();
				row.FindChild("spComplete").gameObject.AddComponent<UISprite>();
			}
		};
		EngineHost.Prefabs["UI/Present/window(present)"] = prefab =>
		{
			prefab.AddComponent<EventLobbyPresent>();
			StartOrder(prefab, "Menu/Toggle_BuffItem", "Menu/Toggle_Goods", "Menu/Toggle_Ticket", "Menu/Toggle_SocialPoint", "Menu/Toggle_Items");
			prefab.transform.FindChild("ScrollView").GetComponent<UIScrollView>().verticalScrollBar = prefab.transform.FindChild("ScrollBar").GetComponent<UIScrollBar>();
		};
	}

	// More content for a prefab that a table (the list above, Battle.cs) already gives.
	internal static void Also(string path, Action<GameObject> more)
	{
		Action<GameObject> first = EngineHost.Prefabs[path];
		EngineHost.Prefabs[path] = prefab => { first(prefab); more(prefab); };
	}

	// Toggles in the order they start: each toggle's Start runs its onChange, so the last to start (the
	// window's first tab) shows its tab.
	static void StartOrder(GameObject prefab, params string[] toggles)
	{
		foreach (string toggle in toggles)
			prefab.transform.FindChild(toggle).gameObject.AddComponent<NoblessToggle>();
	}

	static void Button(GameObject target, Transform button, string method)
	{
		button.gameObject.AddComponent<NoblessButton>().setMethod(target, method);
	}

	// Content of the windows of the list above.
	static void RegisterWindowContent()
	{
		// The chat tabs; the quest tabs, the daily tab first; the shop's tabs, the contract tab first.
		Also("UI/Chatting/window(chat)", prefab => StartOrder(prefab, "Toggle_Garmun", "Toggle_System", "Toggle_Normal", "Toggle_All"));
		Also("UI/Quest/window(quest)", prefab => StartOrder(prefab, "Toggle/Toggle_Achieve", "Toggle/Toggle_Monthly", "Toggle/Toggle_Weekly", "Toggle/Toggle_Daily"));
		Also("UI/Shop/window(shop)", prefab => StartOrder(prefab, "Menu/Tap_CostumeShop", "Menu/Tap_HotDeal", "Menu/Tap_Event", "Menu/Tap_GuildRaid",
			"Menu/Tap_Package", "Menu/Tap_Honor", "Menu/Tap_ActionPoint", "Menu/Tap_Gold", "Menu/Tap_Cash", "Menu/Tap_Contract"));
		// The recipe tabs, one a reward type, and the help button.
		Also("UI/Combination/window(combination)", prefab =>
		{
			for (int i = 0; i < (int)WindowCombination.COMBINATION_REWARD_TYPE.MAX; i++)
				Button(prefab, prefab.transform.FindChild("Menu/Toggle_" + i), "OnClickToggle");
			Button(prefab, prefab.transform.FindChild("Btn_Help"), "ShowHelpUI");
		});
		// The ten-draw's cards, each opened by a tap.
		EngineHost.Prefabs["UI/Gacha/char10"] = prefab =>
		{
			prefab.AddComponent<GachaViewerChar10>();
			for (int i = 0; i < 10; i++)
			{
				GachaItemRenderer card = prefab.transform.FindChild("Result/Item (" + i + ")").gameObject.AddComponent<GachaItemRenderer>();
				card.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(card, "OpenCover"));
			}
		};
		// The hero results of a growth (or a hero got), each prefab with its mode.
		foreach (PopupGacha.curMode mode in new[] { PopupGacha.curMode.charGet, PopupGacha.curMode.charMix, PopupGacha.curMode.charEvol, PopupGacha.curMode.charArousal,
			PopupGacha.curMode.charArousalChange, PopupGacha.curMode.charTranscend, PopupGacha.curMode.charLimitTranscend, PopupGacha.curMode.CharConvert })
			EngineHost.Prefabs["UI/Gacha/" + mode] = prefab => prefab.AddComponent<GachaViewerCharGet>().m_curmode = mode;
		// The battle result's statistics tabs: damage dealt, taken, healed.
		EngineHost.Prefabs["UI/Dungeon/StatisticsWindow"] = prefab =>
		{
			prefab.AddComponent<UIStatisticsWindow>();
			string[] sorts = { "OnClickAtk", "OnClickHit", "OnClickHeal" };
			for (int i = 0; i < sorts.Length; i++)
				Button(prefab, prefab.transform.FindChild("Btn" + i), sorts[i]);
		};
		// The guild battle's team tabs, each for its deck, the first starting last.
		Also("UI/Garmun/window(GarmunBattleParty)", prefab =>
		{
			StartOrder(prefab, "Tab_GarmunDeck_2", "Tab_GarmunDeck_1");
			prefab.transform.FindChild("Tab_GarmunDeck_1").gameObject.AddComponent<DeckNumData>().m_deckNum = DECK_NUM.GARMUN_DECK_1;
			prefab.transform.FindChild("Tab_GarmunDeck_2").gameObject.AddComponent<DeckNumData>().m_deckNum = DECK_NUM.GARMUN_DECK_2;
		});
		// The wave's past seasons window: its two tabs (the seasons first), the seasons' rows, the reward rows.
		Also("UI/Dungeon/window(WaveDungeonAddInfo)", prefab =>
		{
			for (int i = 2; i >= 1; i--)
			{
				GameObject tab = prefab.transform.FindChild("btnTab (" + i + ")").gameObject;
				UIToggle toggle = tab.AddComponent<UIToggle>();
				toggle.group = (int)UI_TOGGLE_GROUP.Wave_AddInfo_Tab;
				toggle.startsActive = i == 1;
				tab.AddComponent<UIToggleAddOn>().m_Index = i;
			}
			for (int i = 0; i < 3; i++)
				prefab.transform.FindChild("beforeInfo/Item" + i).gameObject.AddComponent<WaveBeforeInfoItem>();
			for (int i = 0; i < 5; i++)
				prefab.transform.FindChild("rewardInfo/Grid/item_" + i).gameObject.AddComponent<WaveRankRewardItem>();
		});
		// The arena's seasons, rewards and leagues window: its three tabs (the seasons first, starting last) and the
		// reward tab's two, both off (opening the reward tab turns its first, the ranks, on before they start, so that
		// one starts first), each with its number; the rank reward rows and a league reward row a league.
		Also("UI/PVP/Window(PVPAddInfo)", prefab =>
		{
			foreach ((string tabs, int[] order) in new[] { ("", new[] { 3, 2, 1 }), ("TabRewardInfo/", new[] { 1, 2 }) })
			{
				foreach (int i in order)
				{
					GameObject tab = prefab.transform.FindChild(tabs + "btnTab (" + i + ")").gameObject;
					tab.AddComponent<UIToggle>().startsActive = tabs == "" && i == 1;
					tab.AddComponent<UIToggleAddOn>().m_Index = i;
				}
			}
			for (int i = 0; i < 5; i++)
				prefab.transform.FindChild("TabRewardInfo/RankReward/Grid/item_" + i).gameObject.AddComponent<WaveRankRewardItem>();
			for (int i = 0; i < 15; i++)
				prefab.transform.FindChild("TabRewardInfo/LeagueReward/Grid/item_" + i).gameObject.AddComponent<WaveRankRewardItem>();
		});
		// The arena ranking's tabs (defence, friend, total), one group, the total list (turned on by the window) starting last.
		Also("UI/PVP/Window(PVPInfo)", prefab =>
		{
			for (int i = 4; i >= 2; i--)
				prefab.transform.FindChild("rankInfo/Btn (" + i + ")").gameObject.AddComponent<NoblessToggle>().group = (int)UI_TOGGLE_GROUP.PVP_Tab;
		});
		// The fierce battle's reward window: its two tabs (the clear rewards first), the ten clear reward rows, the
		// weekly reward rows.
		Also("UI/Dungeon/window(FierceBattleRewardInfo)", prefab =>
		{
			for (int i = 2; i >= 1; i--)
			{
				GameObject tab = prefab.transform.FindChild("btnTab (" + i + ")").gameObject;
				UIToggle toggle = tab.AddComponent<UIToggle>();
				toggle.group = 42;
				toggle.startsActive = i == 1;
				tab.AddComponent<UIToggleAddOn>().m_Index = i;
			}
			for (int i = 0; i < 10; i++)
				prefab.transform.FindChild("clearRewardInfo/Grid/item_" + i);
			for (int i = 0; i < 5; i++)
				prefab.transform.FindChild("rewardInfo/Grid/item_" + i).gameObject.AddComponent<WaveRankRewardItem>();
		});
	}

	static void Tabs(GameObject prefab, string path, params string[] names)
	{
		foreach (string name in names)
		{
			NoblessToggle tab = prefab.transform.FindChild(path + name).gameObject.AddComponent<NoblessToggle>();
			tab.group = (int)UI_TOGGLE_GROUP.Guild_Tab;
			tab.startsActive = name == names.Last();
		}
	}
}
