// The lobby scene and the lobby windows' prefabs, as the host holds them: what the code finds by component
// type rather than by path (the left menu's slide, the menu buttons' window types, the window scripts, the
// growth package views of the scene's package window).
using System;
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
			GameObject view = new GameObject(growUps[i].ToString());
			view.transform.parent = views;
			SpecialPackageViewGrowUp growUp = view.AddComponent<SpecialPackageViewGrowUp>();
			growUp.m_type = growUps[i];
			growUp.m_MinLv = i * 10;
			growUp.m_MaxLv = i * 10 + 20;
		}
		GameObject.Find("UI Root/Camera/LeftPanel/Group").AddComponent<TweenPosition>().enabled = false;	// the left menu's slide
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
		manager.AddComponent<LobbyUIManager>();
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
		("UI Root/Camera/TopArea/TOP_Quest", UI_Type.Quest),
		("UI Root/Camera/TopArea/TOP_Present", UI_Type.Present),
	};

	// The window prefabs that LobbyUIManager.MakeList loads, by path, and the script each one holds.
	static readonly (string path, Type script)[] s_windows = {
		("UI/Option/window(setting)", typeof(EventLobbySetting)),
		("UI/Shop/window(shop)", typeof(EventLobbyShop)),
		("UI/Profile/window(profile)", typeof(EventLobbyProfile)),
		("UI/Dungeon/window(SelectAct)", typeof(WindowSelectAct)),
		("UI/Dungeon/window(StageInfo)", typeof(WindowStageInfo)),
		("UI/Dungeon/window(DeckAndFrendSelect)", typeof(WindowDeckAndFrendSelect)),
		("UI/ExtraMode/window(SelectExtraMode)", typeof(WindowSelectExtraMode)),
		("UI/Friend/window(visit)", typeof(FriendVisit)),
		("UI/Codex/Panel(CharCodex)", typeof(WindowCharCodex)),
		("UI/PVP/Window(PVPInfo)", typeof(WindowPVPInfo)),
		("UI/Chatting/window(chat)", typeof(WindowChatting)),
		("UI/Quest/window(quest)", typeof(WindowQuest)),
		("UI/Collection/window(collection)", typeof(WindowCollection)),
		("UI/Lobby/Window(PopupGacha)", typeof(PopupGacha)),
		("UI/Lobby/window(EventUI)", typeof(windowNoblessEvent)),
		("UI/Garmun/window(garmunRaid)", typeof(GarmunRaidReady)),
		("UI/Combination/window(combination)", typeof(WindowCombination)),
		("UI/Lobby/window(SpecialEvent)", typeof(WindowSpecialEvent)),
		("UI/Dungeon/Window(SecretParty)", typeof(WindowSecretReady)),
		("UI/Lobby/SecretRewardOpenPopup", typeof(SecretRewardOpenPopup)),
		("UI/Dungeon/Window(HallOfFame)", typeof(WindowHallOfFame)),
		("UI/Garmun/window(garmun)", typeof(EventLobbyGarmun)),
		("UI/PVP/Window(PVPAddInfo)", typeof(WindowPVPAddInfo)),
		("UI/Dungeon/window(WaveDungeonAddInfo)", typeof(WaveDungeonAddInfo)),
		("UI/AccountSkill/window(accountSkill)", typeof(WindowAccountSkill)),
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
		("UI/Character/window(SubWeaponEquip)", typeof(WindowBase).Assembly.GetType("WindowSubWeaponEquip")),	// not public
		("UI/PowerWarfare/Window(PowerWarfareDeck)", typeof(WindowPowerWarfareDeck)),
		("UI/PowerWarfare/Window(PowerWarfareInfo)", typeof(WindowPowerWarfareInfo)),
		("UI/PowerWarfare/Window(PowerWarfarePlay)", typeof(WindowPowerWarfarePlay)),
		("UI/PowerWarfare/Window(PowerWarfareRank)", typeof(WindowPowerWarfareDetailInfo)),
		("UI/PowerWarfare/Window(PowerWarfareReward)", typeof(WindowPowerWarfareReward)),
		("UI/Costume/window(costume)", typeof(WindowCostume)),
	};

	public static void RegisterPrefabs()
	{
		foreach ((string path, Type script) in s_windows)
			EngineHost.Prefabs[path] = prefab => prefab.AddComponent(script);
		// Prefab content the windows' code reads without looking it up: the hero list's filter choices, the
		// stone list's sort choices, the friend list's first row (the template of the others), the stage and
		// present lists' scroll bars.
		EngineHost.Prefabs["UI/Common/CharInvenScrollUI"] = prefab =>
			prefab.transform.FindChild("UnderPanel/Btn_Filter").GetComponent<UIPopupList>().items.AddRange(Enum.GetNames(typeof(CharInvenFilter)));
		EngineHost.Prefabs["UI/Character/window(character)"] = prefab =>
		{
			prefab.AddComponent<EventLobbyCharacter>();
			prefab.transform.FindChild("Background_StoneScroll/Panel/underButton/Button_Filter").GetComponent<UIPopupList>().items
				.AddRange(new[] { ItemFilterType.GRADE, ItemFilterType.ENCHANT, ItemFilterType.SETINDEX, ItemFilterType.PART }.Select(f => f.ToString()));
		};
		EngineHost.Prefabs["UI/Friend/window(FriendList)"] = prefab =>
		{
			prefab.AddComponent<WindowFriendList>();
			prefab.transform.FindChild("Scroll View/Grid/Item").gameObject.AddComponent<FriendListItemRenderer>();
		};
		EngineHost.Prefabs["UI/Dungeon/window(StoryStageInfo)"] = prefab =>
		{
			prefab.AddComponent<WindowStoryStageInfo>();
			prefab.transform.FindChild("Scroll View").GetComponent<UIScrollView>().horizontalScrollBar = prefab.transform.FindChild("ScrollBar").GetComponent<UIScrollBar>();
		};
		EngineHost.Prefabs["UI/Present/window(present)"] = prefab =>
		{
			prefab.AddComponent<EventLobbyPresent>();
			prefab.transform.FindChild("ScrollView").GetComponent<UIScrollView>().verticalScrollBar = prefab.transform.FindChild("ScrollBar").GetComponent<UIScrollBar>();
		};
	}
}
