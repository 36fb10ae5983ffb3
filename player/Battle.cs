// The story and battle prefabs, the characters' animator states and the clips' events as the host holds
// them: what the code finds by component type rather than by path (the act carousel, the stage's and the
// arena's position prefabs, the stage picker's first tile, the star chests, the monster list's scroll bar,
// the helper list's first card, the deck buttons, the result's hero slots, the skill text's background, the
// battle's message box, the extra modes, the daily dungeon's toggles, the wave ranking's tabs, the secret
// list's first row and party window, the expedition windows' rows and icons, the fierce battle's spots and
// buttons).
using System;
using System.Collections.Generic;
using UnityEngine;

static class Battle
{
	static GameObject Child(GameObject parent, string name)
	{
		return parent.transform.FindChild(name).gameObject;
	}

	// The characters' animator controller: each state's behaviour (CharacterBase.GetAnimationStateNameByState).
	static readonly (string state, Type behaviour)[] s_states = {
		("Idle", typeof(StateIdle)), ("Run", typeof(StateRun)), ("Fly", typeof(StateFly)), ("Attack1", typeof(StateAttack1)),
		("Attack2", typeof(StateAttack2)), ("Hit", typeof(StateHitted)), ("Die", typeof(StateDie)), ("Sk1", typeof(StateSkill)),
		("Sk2", typeof(StateSkill)), ("Sk3", typeof(StateSkill)), ("Sk4", typeof(StateSkill)), ("ExSkill", typeof(StateSkill)),
		("Stun", typeof(StateStun)), ("Win", typeof(StateWin)), ("KnockDown", typeof(StateKnockdown)), ("LobbyTouch", typeof(StateLobbyTouch)),
		("Revive", typeof(StateRevive)), ("SkillWait", typeof(StateSkillWait)), ("BossAppear", typeof(StateBossAppear)),
	};

	public static void RegisterPrefabs()
	{
		foreach ((string state, Type behaviour) in s_states)
			EngineHost.AnimatorStates[state] = behaviour;
		// The boss banner's clip ends by calling back (UIBossAppear.OnFinishEffect).
		EngineHost.AnimationEvents["Dungeon_UI_BossAppear"] = new[] { new KeyValuePair<float, string>(2f, "OnFinishEffect") };
		// A camera over the act carousel, one act sprite a child.
		EngineHost.Prefabs["UI/Dungeon/ActSelectCamera"] = prefab =>
		{
			prefab.AddComponent<Camera>();
			GameObject carousel = Child(prefab, "Carousel");
			for (int act = 1; act <= 2; act++)
			{
				GameObject item = Child(carousel, "Act" + act);
				item.AddComponent<SpriteRenderer>();
				item.AddComponent<ActComponent>();
			}
			carousel.AddComponent<Carousel.AbstractCarousel>();
		};
		Lobby.Also("UI/Dungeon/window(StoryStageInfo)", prefab =>
		{
			prefab.transform.FindChild("Scroll View/Grid/Item").gameObject.AddComponent<StoryStageItemRenderer>();
			for (int i = 0; i < 4; i++)
				prefab.transform.FindChild("StarRewardWidget/SliderGroup/Box" + i).gameObject.AddComponent<NoblessButton>();
			prefab.transform.FindChild("MonsterWidget/Scroll View").GetComponent<UIScrollView>().horizontalScrollBar =
				prefab.transform.FindChild("MonsterWidget/ScrollBar").GetComponent<UIScrollBar>();
		});
		// Stage 1-1's positions: the team's way in, the boss's spawn point ahead, the ground.
		EngineHost.Prefabs["Map/Theme1_1_Pos"] = prefab =>
		{
			prefab.transform.FindChild("Sector0/Way/0").localPosition = Vector3.zero;
			prefab.transform.FindChild("Sector0/Way/1").localPosition = new Vector3(0f, 0f, 4f);
			prefab.transform.FindChild("Sector0/Monster/1").localPosition = new Vector3(0f, 0f, 14f);
			prefab.transform.FindChild("Sector0/Area").localPosition = new Vector3(0f, 0f, 7f);
			prefab.transform.FindChild("Sector0/Area").localScale = new Vector3(40f, 1f, 60f);
			// The ground takes touches (DungeonManager.FindHitObject by its tag).
			prefab.transform.FindChild("Sector0/Area").gameObject.AddComponent<BoxCollider>();
			prefab.transform.FindChild("Sector0/Area").tag = NobDefine.TAG.TAG_GROUND;
		};
		// The arena's positions: the team's way in from one side, the opponent's from the other, the ground.
		EngineHost.Prefabs["Map/Theme_PVP_Pos"] = prefab =>
		{
			prefab.transform.FindChild("Sector0/Way/0").localPosition = Vector3.zero;
			prefab.transform.FindChild("Sector0/Way/1").localPosition = new Vector3(0f, 0f, 4f);
			prefab.transform.FindChild("Sector0/EnemyWay/0").localPosition = new Vector3(0f, 0f, 16f);
			prefab.transform.FindChild("Sector0/EnemyWay/1").localPosition = new Vector3(0f, 0f, 12f);
			prefab.transform.FindChild("Sector0/Area").localPosition = new Vector3(0f, 0f, 8f);
			prefab.transform.FindChild("Sector0/Area").localScale = new Vector3(40f, 1f, 60f);
		};
		// The result window's hero slots; the chain skill text's background sprite (hidden with the text).
		EngineHost.Prefabs["Dungeon/UI Root"] = prefab =>
		{
			// On the UI layer, whose colliders take touches before the world (DungeonUIManager.OverdGUI).
			prefab.layer = LayerMask.NameToLayer("UI");
			prefab.transform.FindChild("Camera/Panel_Base/CommonUI/SkillDescPanel/Background").gameObject.AddComponent<UISprite>();
			for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; i++)
				prefab.transform.FindChild("Camera/Panel_Result/ResultWindow/Window/Exp/Hero" + i).gameObject.AddComponent<DungeonResultCharSlot>();
		};
		// The message box the battle's UI places under itself (leaving a battle asks first).
		EngineHost.Prefabs["UI/Common/window(CommonBox)"] = prefab => prefab.AddComponent<CommonMsgBox>();
		// The extra modes' items, one a mode.
		Lobby.Also("UI/ExtraMode/window(SelectExtraMode)", prefab =>
		{
			for (NobDefine.EXTRA_STAGE_TYPE type = NobDefine.EXTRA_STAGE_TYPE.PVP; type < NobDefine.EXTRA_STAGE_TYPE.Max; type++)
				prefab.transform.FindChild(type.ToString()).gameObject.AddComponent<ExtraStageItem>().m_Type = type;
		});
		// The monster list's scroll bar; the daily widget's toggles: the types (attack, defence, support) and
		// the difficulties, the first of each on and started last (each toggle's Start runs its onChange, so
		// the last to start is picked).
		Lobby.Also("UI/Dungeon/window(StageInfo)", prefab =>
		{
			prefab.transform.FindChild("Widget/MonsterWidget/Scroll View").GetComponent<UIScrollView>().horizontalScrollBar =
				prefab.transform.FindChild("Widget/MonsterWidget/ScrollBar").GetComponent<UIScrollBar>();
			Transform widget = prefab.transform.FindChild("Widget/DailyModeWidget");
			for (int i = 1; i <= 3; i++)
			{
				widget.FindChild("Type/Type" + i + "/Sprite_Daily/Label").GetComponent<UILabel>();
				widget.FindChild("Difficult/Lv" + i);
			}
			for (int i = 3; i >= 1; i--)
				foreach (string toggle in new[] { "Type/Type" + i, "Difficult/Lv" + i })
				{
					widget.FindChild(toggle).gameObject.AddComponent<UIToggleAddOn>().m_Index = i;
					widget.FindChild(toggle).GetComponent<UIToggle>().startsActive = i == 1;
				}
			// The wave ranking's tabs (the top list on, started last) and its list's first row.
			Transform wave = prefab.transform.FindChild("Widget/WaveRankWidget");
			foreach (string tab in new[] { "btnRankFriend", "btnRankTop" })
			{
				wave.FindChild(tab).gameObject.AddComponent<UIToggle>().group = (int)NobDefine.UI_TOGGLE_GROUP.Wave_Rank_Tab;
				wave.FindChild(tab).GetComponent<UIToggle>().startsActive = tab == "btnRankTop";
			}
			wave.FindChild("Scroll View/Grid/Item").gameObject.AddComponent<WaveRankItemRenderer>();
			// The secret dungeon list's first row, a toggle of the list's group.
			GameObject secret = prefab.transform.FindChild("Widget/SecretListWidget/Scroll View/Grid/Item").gameObject;
			secret.AddComponent<SecretListItemRenderer>();
			secret.AddComponent<UIToggle>().group = 13;
			secret.AddComponent<UIToggleAddOn>();
		});
		// The expedition list's first row: its reward slots' backs, its condition and party icons.
		Lobby.Also("UI/Adventure/window(AdventureMap)", prefab =>
		{
			prefab.transform.FindChild("Scroll View/Grid").gameObject.AddComponent<UIGrid>();
			Transform row = prefab.transform.FindChild("Scroll View/Grid/Item");
			row.gameObject.AddComponent<AdventureMapItemRenderer>();
			foreach ((string grid, int count) in new[] { ("ConditionGroup/Grid", 3), ("UseGroup/Grid", 4) })
			{
				row.FindChild(grid).gameObject.AddComponent<UIGrid>();
				for (int i = 0; i < count; i++)
					row.FindChild(grid + "/Item" + i).gameObject.AddComponent<AdventureConditionTypeItem>();
			}
			for (int i = 0; i < 2; i++)
				row.FindChild("RewardGroup/Grid/Back" + i).gameObject.AddComponent<UISprite>();
		});
		// The expedition party window's duration button (the first, difficulty 1) and condition icons.
		Lobby.Also("UI/Adventure/window(AdventureDeck)", prefab =>
		{
			prefab.transform.FindChild("TimeGrid/Btn (0)").gameObject.AddComponent<NoblessButton>();
			for (int i = 0; i < 3; i++)
				prefab.transform.FindChild("ConditionGroup/Grid/Item" + i).gameObject.AddComponent<AdventureConditionTypeItem>();
		});
		// The secret dungeon party window: the helper list's first card, the deck buttons' deck numbers.
		Lobby.Also("UI/Dungeon/Window(SecretParty)", prefab =>
		{
			prefab.transform.FindChild("Friend/FriendList/Grid/Item").gameObject.AddComponent<FriendSelectItemRenderer>();
			for (int i = 1; i <= NobDefine.Constant.USE_DECK_KIND; i++)
				prefab.transform.FindChild("Deck/Button_Deck" + i).GetComponent<DeckNumData>().m_deckNum = (NobDefine.DECK_NUM)i;
		});
		// The fierce battle's ten spots, each a button calling its own OnClickSpot.
		Lobby.Also("UI/Dungeon/window(FierceBattle)", prefab =>
		{
			for (int i = 0; i < 10; i++)
			{
				GameObject spot = prefab.transform.FindChild("Spot" + i).gameObject;
				spot.AddComponent<FierceBattleSpot>();
				NoblessButton button = spot.AddComponent<NoblessButton>();
				button.target = spot;
				button.functionName = "OnClickSpot";
			}
			// The party, ranking and reward buttons; the opponent popup's close button.
			foreach ((string name, string method) in new[] { ("btnParty", "OnClickPartyView"), ("btnRanking", "OnClickRankingInfo"),
				("btnReward", "OnClickRewardInfo"), ("TargetInfoPopup/btnClose", "OnClickTargetInfoClose") })
				prefab.transform.FindChild(name).gameObject.AddComponent<NoblessButton>().setMethod(prefab, method);
		});
		// --- The fierce battle's fight (job 59) ---
		// The matching window's start button, calling the window's OnClickStart.
		Lobby.Also("UI/Dungeon/window(FierceBattleMatching)", prefab =>
		{
			NoblessButton start = Child(prefab, "btnStart").AddComponent<NoblessButton>();
			start.target = prefab;
			start.functionName = "OnClickStart";
			// Each side's refresh button: the own deck's party, a new opponent.
			foreach (string side in new[] { "MyInfo", "EnemyInfo" })
			{
				GameObject deck = prefab.transform.FindChild(side).gameObject;
				deck.AddComponent<FierceBattleMatchingDeck>();
				Child(deck, "btnRefresh").AddComponent<NoblessButton>().setMethod(deck, "OnClickRefresh");
			}
		});
		// --- end of the fierce battle's fight ---
		// The helper list's first card, the template of the others; the deck buttons' deck numbers and toggles.
		Lobby.Also("UI/Dungeon/window(DeckAndFrendSelect)", prefab =>
		{
			prefab.transform.FindChild("Friend/FriendList/Grid/Item").gameObject.AddComponent<FriendSelectItemRenderer>();
			for (int i = 1; i <= NobDefine.Constant.USE_DECK_KIND; i++)
			{
				GameObject button = prefab.transform.FindChild("Deck/DeckWidget/Button_Deck" + i).gameObject;
				button.AddComponent<DeckNumData>().m_deckNum = (NobDefine.DECK_NUM)i;
				button.AddComponent<NoblessToggle>();
			}
			// The repeat options, each calling its own OnClickContinueToggle.
			for (int i = 1; i <= 3; i++)
				prefab.transform.FindChild("ContiWindow/Toggle" + i).GetComponent<NoblessButton>().setMethod(prefab, "OnClickContinueToggle" + i);
			// A cleared stage's option to see its dialogues again.
			prefab.transform.FindChild("Story/ShowDialogue/Toggle").GetComponent<NoblessButton>().setMethod(prefab, "OnClickShowDialogue");
		});
	}
}
