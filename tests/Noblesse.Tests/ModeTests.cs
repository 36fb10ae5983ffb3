using System.Text.Json.Nodes;
using Xunit;

namespace Noblesse.Tests;

/// <summary>Jobs 54-61 from the program's start: the extra modes picked in the lobby's challenge menu, each
/// mode's window, the stage fought and its end reported.</summary>
public class ModeTests
{
	const string Extra = "UI Root/Camera_InGame/window(SelectExtraMode)(Clone)";
	const string StageInfo = "UI Root/Camera_InGame/window(StageInfo)(Clone)";
	const string Party = "UI Root/Camera_InGame/window(DeckAndFrendSelect)(Clone)";
	const string Dialogue = "UI Root/window(Dialogue)(Clone)/Collider";
	const string Hud = "UI Root/Camera/Panel_Base/CommonUI";
	const string Result = "UI Root/Camera/Panel_Result/ResultWindow/Window";

	// An unknown command prints the player's help line: it marks where each screen listing starts.
	const string Show = "mark\nshow", Mark = "commands: show |";

	// The sample account with the test's additions, played into the lobby; the server state after the run.
	static (string output, JsonObject account) Lobby(string accountJson, params string[] script) { return GameRun.LobbyWith(accountJson, script); }

	// The challenge menu, then a mode's item once its opening effect has played (its help button first).
	static string[] OpenMode(string item)
	{
		return new[] { "tap UI Root/Camera_InGame/UnderArea/Lobby_ChallengeMode", "wait 5", "tap " + Extra + "/" + item + "/question", "tap " + Extra + "/" + item + "/icon", "wait 3" };
	}

	[Fact]
	public void DailyDungeonIsPickedByDifficultyAndFought()
	{
		// Two daily tickets; attack dungeon level 1 (map 3001) cleared, so levels 1 and 2 may be entered.
		(string output, _) = Lobby(@"{ ""ticket_list"": [ { ""ticket_type"": 13, ""ticket_cnt"": 2, ""ticket_time"": 0 } ],
			""stage_list"": [ { ""stage_id"": 3001, ""star_cnt"": 3, ""group_id"": 1 } ] }",
			OpenMode("Daily").Concat(new[] {
			"tap " + Dialogue, "wait 1", "tap " + Dialogue, "wait 1", "tap " + Dialogue, "wait 2", Show,
			"tap " + StageInfo + "/Widget/DailyModeWidget/Difficult/Lv1", "wait 1", Show,
			"tap " + StageInfo + "/btnInto", "wait 3", "tap " + Party + "/Deck/DeckWidget/Button_Deck1", "wait 1", Show,
			"tap " + Party + "/Deck/btnEnterStage", "wait 11", Show, "wait 20", Show }).ToArray());
		string[] shows = output.Split(Mark);

		// The clear list fetched, the highest level open picked: its rewards (evolve stones, gold) shown.
		Assert.Contains(StageInfo + "/LabelailyIntoCnt\tlabel: 2 / 2", shows[1]);
		Assert.Contains(StageInfo + "/Widget/RewardWidget/Scroll View/Grid/Slot(Clone)/Icon\tsprite: Icon_Item_EvolveATK", shows[1]);
		Assert.Contains(StageInfo + "/Widget/RewardWidget/Scroll View/Grid/Slot(Clone)/Slot_Item/amount\tlabel: 4", shows[1]);
		Assert.Contains(StageInfo + "/Widget/MonsterWidget/Scroll View/Grid/Slot(Clone)/Icon\tsprite: Monster1_01", shows[1]);
		// Level 1 tapped: its rewards, then its party window and fight.
		Assert.Contains(StageInfo + "/Widget/RewardWidget/Scroll View/Grid/Slot(Clone)/Slot_Item/amount\tlabel: 2", shows[2]);
		Assert.Contains(StageInfo + "/Widget/RewardWidget/Scroll View/Grid/Slot(Clone)(Clone)/Slot_Item/amount\tlabel: 500", shows[2]);
		Assert.Contains(Party + "/Story/lbTitle\tlabel: 1-1", shows[3]);
		Assert.Contains(Party + "/Deck/btnEnterStage/usePoint/Sprite\tsprite: Icon_Stamina_Daily", shows[3]);
		Assert.Contains(Party + "/Deck/btnEnterStage/usePoint/Label\tlabel: -1", shows[3]);
		Assert.Contains(noblesse.Request.Command.START_DAILY_DUNGEON + " recv success", output);
		Assert.Contains(Hud + "/Timer/StageMain\tlabel: Daily 1", shows[4]);
		Assert.Contains(Hud + "/Timer/StageSub\tlabel: 1", shows[4]);
		Assert.Contains(noblesse.Request.Command.END_DAILY_DUNGEON + " recv success", output);
		Assert.Contains(Result + "/Reward/Sprite\tsprite: Dun_Result_Win", shows[5]);
		Assert.Contains("GLink: article 156", output);	// the mode's help page
		Assert.DoesNotContain("Exception: System.", output);
	}

	[Fact]
	public void TowerFloorIsPickedFoughtAndRecorded()
	{
		const string Tower = "UI Root/Camera_InGame/window(TowerDungeon)(Clone)";
		// Five tower tickets, floor 1 (map 4001) the last cleared; the end's reply names the floor's first reward.
		(string output, _) = Lobby(@"{ ""ticket_list"": [ { ""ticket_type"": 17, ""ticket_cnt"": 5, ""ticket_time"": 0 } ], ""last_tower_id"": 4001,
			""end_tower_dungeon.reward_list"": [ { ""item_id"": 2, ""item_cnt"": 300 } ] }",
			OpenMode("cleanDungeon").Concat(Enumerable.Repeat("tap " + Dialogue + "\nwait 1", 4)).Concat(new[] { Show,
			"tap " + Tower + "/Stage2", "wait 1", "tap " + Tower + "/btnEnter", "wait 3", "tap " + Party + "/Deck/DeckWidget/Button_Deck1", "wait 1", Show,
			"tap " + Party + "/Deck/btnEnterStage", "wait 31", Show,
			"tap " + Result + "/BtnNext", "wait 15", Show }).Concat(OpenMode("cleanDungeon")).Concat(new[] { Show, "tap " + Tower + "/btnNext", "wait 1", Show }).ToArray());
		string[] shows = output.Split(Mark);

		// Floor 1 cleared, floor 2 open, the floors above locked.
		Assert.Contains(Tower + "/Stage1/Clear\t", shows[1]);
		Assert.DoesNotContain(Tower + "/Stage2/Lock\t", shows[1]);
		Assert.Contains(Tower + "/Stage3/Lock\t", shows[1]);
		Assert.Contains(Party + "/Story/lbTitle\tlabel: Tower 2", shows[2]);
		Assert.Contains(Party + "/Deck/btnEnterStage/usePoint/Sprite\tsprite: Icon_Stamina_Tower", shows[2]);
		// Won: the end sent, the floor's reward shown; back in the tower floor 2 is cleared and floor 3 open.
		Assert.Contains(noblesse.Request.Command.START_TOWER_DUNGEON + " recv success", output);
		Assert.Contains(noblesse.Request.Command.END_TOWER_DUNGEON + " recv success", output);
		Assert.Contains(Result + "/Reward/Sprite\tsprite: Dun_Result_Win", shows[3]);
		Assert.Contains(Result + "/Reward/TowerInfo/Slot(Clone)/Icon\tsprite: Icon_Gold", shows[3]);
		Assert.Contains(Result + "/Reward/TowerInfo/Slot(Clone)/Slot_Item/amount\tlabel: 300", shows[3]);
		// Next opens the party window on the floor above.
		Assert.Contains(Party + "/Story/lbTitle\tlabel: Tower 3", shows[4]);
		Assert.Contains(Tower + "/Stage2/Clear\t", shows[5]);
		Assert.DoesNotContain(Tower + "/Stage3/Lock\t", shows[5]);
		// The next page: floors 6 to 10, locked.
		Assert.Contains(Tower + "/Stage1/Lock\t", shows[6]);
		Assert.Contains("GLink: article 154", output);
		Assert.DoesNotContain("Exception: System.", output);
	}

	[Fact]
	public void WaveDungeonShowsItsRankingReportsTheRunLeftEarlyAndEndsAFullRun()
	{
		const string Wave = StageInfo + "/Widget/WaveRankWidget";
		// Story 3-10 (map 50) cleared opens the wave dungeon; three wave tickets; the ranking's top player and
		// the account's own best (gauge 2 of 5 plays).
		(string output, _) = Lobby(@"{ ""last_stage_id"": 50, ""ticket_list"": [ { ""ticket_type"": 16, ""ticket_cnt"": 3, ""ticket_time"": 0 } ],
			""wave_dungeon_info.cur_info"": { ""wave_score"": 1200, ""wave_stage"": 3 }, ""wave_dungeon_info.cur_ranking"": 7,
			""wave_dungeon_info.total_cnt"": 100, ""wave_dungeon_info.guage_score"": 2,
			""wave_rank"": [ { ""rank"": 1, ""user_id"": 2001, ""nick_name"": ""Alpha"", ""level"": 12,
				""wave_info"": { ""wave_score"": 5000, ""wave_stage"": 9 }, ""leader_info"": { ""item_id"": 670, ""is_character"": true } } ] }",
			OpenMode("WaveDungon").Concat(Enumerable.Repeat("tap " + Dialogue + "\nwait 1", 4)).Concat(new[] {
			"tap " + Wave + "/btnRankFriend", "wait 1", "tap " + Wave + "/btnRankTop", "wait 1", Show, "tap " + Wave + "/btnHelp",
			"tap " + StageInfo + "/btnInto", "wait 3", "tap " + Party + "/Deck/DeckWidget/Button_Deck1", "wait 1", Show,
			"tap " + Party + "/Deck/btnEnterStage", "wait 25", Show,
			"tap " + Hud + "/Btn_Pause", "wait 1", "tap UI Root/Camera/Panel_Pause/window(pauseMenu)/btnLobby", "wait 1",
			"tap UI Root/window(CommonBox)(Clone)/MessagingPanel/BtnMessagingOk", "wait 15", Show }).Concat(OpenMode("WaveDungon")).Concat(new[] {
			"tap " + StageInfo + "/btnInto", "wait 3", "tap " + Party + "/Deck/DeckWidget/Button_Deck1", "wait 1",
			"tap " + Party + "/Deck/btnEnterStage", "wait 500", Show }).ToArray());
		string[] shows = output.Split(Mark);

		// The friend tab and back: the top list again.
		Assert.Contains(StageInfo + "/LabelailyIntoCnt\tlabel: 3 / 5", shows[1]);
		Assert.Contains(Wave + "/Scroll View/Grid/Item/LabelName\tlabel: Alpha", shows[1]);
		Assert.Contains(Wave + "/Scroll View/Grid/Item/SpriteCharIcon\tsprite: Wooikhan_01", shows[1]);
		Assert.Contains(Wave + "/WaveMyInfo/playreward/Slider/value\tlabel: 2/5", shows[1]);
		Assert.Contains(Wave + "/WaveMyInfo/playreward/icon\tsprite: Icon_Gold", shows[1]);
		Assert.Contains(Party + "/Deck/btnEnterStage/usePoint/Sprite\tsprite: Icon_Stamina_Wave", shows[2]);
		// In the fight: the first waves cleared in time earn their bonus; the stone stands.
		Assert.Contains(noblesse.Request.Command.START_WAVE_DUNGEON + " recv success", output);
		Assert.Matches(Hud + "/Timer/StageSub\tlabel: [1-9]WAVE", shows[3]);
		Assert.Matches("WaveUI\\(Clone\\)/Score/Label\tlabel: [1-9][0-9,]*", shows[3]);
		// Left from the pause menu: the run so far is reported and the lobby comes back.
		Assert.Contains(noblesse.Request.Command.END_WAVE_DUNGEON + " recv success", output);
		Assert.Contains("UI Root/Camera_InGame/UnderArea/Lobby_StoryMode\tbutton", shows[4]);
		// Played again: all thirty waves cleared, the end reported and the result shown.
		Assert.Equal(2, output.Split(noblesse.Request.Command.END_WAVE_DUNGEON + " recv success").Length - 1);
		Assert.Contains(Result + "/Reward/Sprite\tsprite: Dun_Result_Win", shows[5]);
		Assert.Contains(Hud + "/Timer/StageSub\tlabel: 30WAVE", shows[5]);
		Assert.Equal(4, output.Split("GLink: article 153").Length);	// the mode's and the ranking's help page
		Assert.DoesNotContain("Exception: System.", output);
	}

	[Fact]
	public void ArenaShowsTheLeagueAndAMatchIsWon()
	{
		const string Arena = "UI Root/Camera_InGame/Window(PVPInfo)(Clone)";
		const string AddInfo = "UI Root/Camera_InGame/Window(PVPAddInfo)(Clone)";
		// Story cleared past 2-20 (map 40), which opens the arena; five arena tickets; the account's record (3 of 5 plays
		// toward the gauge reward, the 5-play reward taken), a past season; the opponent the start's reply names, with one hero.
		(string output, _) = Lobby(@"{ ""last_stage_id"": 50, ""ticket_list"": [ { ""ticket_type"": 12, ""ticket_cnt"": 5, ""ticket_time"": 600 } ],
			""get_pvp_info.win_cnt"": 3, ""get_pvp_info.lose_cnt"": 1, ""get_pvp_info.total_rank"": 12, ""get_pvp_info.pvp_score"": 1500,
			""get_pvp_info.successive_win"": 2, ""get_pvp_info.reward_point"": 3, ""get_pvp_info.last_reward"": 5, ""get_pvp_info.total_count"": 200,
			""pvp_record.record"": [ { ""pvp_inning"": 3, ""pvp_score"": 2100, ""total_rank"": 40 } ],
			""get_pvp_list.pvp_info"": [ { ""user_id"": 21, ""nick_name"": ""Alpha"", ""pvp_point"": 1800, ""rank"": 3, ""win_flag"": true, ""leader_info"": { ""item_id"": 670 } },
				{ ""user_id"": 22, ""nick_name"": ""Beta"", ""pvp_point"": 2100, ""rank"": 1, ""leader_info"": { ""item_id"": 670 } } ],
			""start_pvp.target_nick"": ""Beta"", ""start_pvp.level"": 12, ""start_pvp.total_ticket"": 4, ""start_pvp.ticket_time"": 600,
			""start_pvp.target_info"": { ""reader_uid"": 31, ""hero_info"": [ { ""item_uid"": 31, ""item_id"": 670, ""level"": 5, ""is_character"": true } ] } }",
			// The menu's touch area picks the mode by its colour map's pixel: blank art is white, the arena.
			new[] { "tap UI Root/Camera_InGame/UnderArea/Lobby_ChallengeMode", "wait 5", "tap " + Extra + "/PVP/question", "tap " + Extra + "/touchArea", "wait 3" }
			.Concat(Enumerable.Repeat("tap " + Dialogue + "\nwait 1", 4)).Concat(new[] { Show,
			"tap " + Arena + "/playreward/btnBeforeInfo", "wait 2", Show, "tap " + AddInfo + "/btnTab (2)", "wait 1", Show,
			"tap " + AddInfo + "/TabRewardInfo/btnTab (2)", "wait 1", Show,
			"tap " + AddInfo + "/btnTab (3)", "wait 1", Show, "tap " + AddInfo + "/btnClose", "wait 1",
			"tap " + Arena + "/rankInfo/Btn (3)", "wait 2", Show, "tap " + Arena + "/rankInfo/Btn (4)", "wait 2", Show,
			"tap " + Arena + "/btnInto", "wait 3", "tap " + Party + "/Deck/DeckWidget/Button_Deck1", "wait 1", Show,
			"tap " + Party + "/Deck/btnEnterStage", "wait 31", Show }).ToArray());
		string[] shows = output.Split(Mark);

		// 1,500 points: the eighth of the fifteen leagues; the 10-play reward next.
		Assert.Contains(Arena + "/myInfo/LabelLeague\tlabel: Gold B", shows[1]);
		Assert.Contains(Arena + "/myInfo/LabelScore\tlabel: 1500", shows[1]);	// a formatted text: the value reaches the screen
		Assert.Contains(Arena + "/playreward/Slider/value\tlabel: 3/5", shows[1]);
		Assert.Contains(Arena + "/playreward/icon\tsprite: Icon_Point_PVP", shows[1]);
		Assert.Contains(Arena + "/playreward/value\tlabel: 100", shows[1]);
		// The ranking opens on the total list (the server's ranks); the friend list is ranked by points, the defence list tells wins.
		const string Slot = Arena + "/rankInfo/Scroll View/Grid/PvpRankSlot/";
		Assert.Contains(Slot + "SpriteRank/LabelRank\tlabel: 3", shows[1]);
		Assert.Contains(Slot + "LabelName\tlabel: Beta", shows[6]);
		Assert.Contains(Slot + "SpriteRank/LabelRank\tlabel: " + LanguageManager.GetText("UiText_749"), shows[7]);
		// The seasons, rewards and leagues window opens over the league table, on the past season; its tabs show the
		// rank rewards (the reward tab's first list, on opening), the league rewards (its second) and the leagues' scores.
		Assert.Contains(AddInfo + "/TabBefore/Grid/item (1)/LabelLeague\tlabel: Diamond B", shows[2]);
		Assert.Contains(AddInfo + "/TabRewardInfo/RankReward/Grid/item_1/LabelRank\tlabel: 2 ~ 10", shows[3]);
		Assert.Contains(AddInfo + "/TabRewardInfo/LeagueReward/Grid/item_1/LabelRank\tlabel: 2", shows[4]);
		Assert.Contains(AddInfo + "/TabLeagueInfo/Grid/Child_4/score\tlabel: 2400~", shows[5]);
		shows = shows.Skip(6).ToArray();
		Assert.Contains(Party + "/Deck/btnEnterStage/usePoint/Sprite\tsprite: Icon_Stamina_PVP", shows[2]);
		Assert.Contains(Party + "/Deck/btnEnterStage/usePoint/Label\tlabel: -1", shows[2]);
		// The match against the named opponent, won; the end reported.
		Assert.Contains(noblesse.Request.Command.START_PVP + " recv success", output);
		Assert.Contains(noblesse.Request.Command.END_PVP + " recv success", output);
		Assert.Contains(Result + "/Reward/Sprite\tsprite: Dun_Result_Win", shows[3]);
		Assert.Contains(Result + "/Reward/PvpInfo/EnemyName\tlabel: Lv.12  Beta", shows[3]);
		Assert.Matches("Slot0(\\(Clone\\))?/LabelLevel\tlabel: Lv.5", shows[3]);
		Assert.Contains("GLink: article 152", output);
		Assert.DoesNotContain("Exception: System.", output);
	}

	[Fact]
	public void ExpeditionIsSentAndAFinishedOneClaimed()
	{
		const string Map = "UI Root/Camera_InGame/window(AdventureMap)(Clone)/Scroll View/Grid";
		const string Deck = "UI Root/Camera_InGame/window(AdventureDeck)(Clone)";
		const string Confirm = "tap UI Root/Camera/window(CommonBox)/MessagingPanel/BtnMessagingOk";
		// Two expeditions: the forest open to send a party, the cave (Wooikhan sent) past its end time; the
		// end's reply: succeeded.
		(string output, _) = Lobby(@"{ ""adventure_info.adventure_data"": [
			{ ""adventure_index"": 1, ""character_list"": [], ""adventure_flag"": 0, ""success_rate"": 0, ""remain_time"": 0, ""adventure_difficulty"": 1 },
			{ ""adventure_index"": 2, ""character_list"": [ 2 ], ""adventure_flag"": 1, ""success_rate"": 8000, ""remain_time"": 0, ""adventure_difficulty"": 1, ""end_time"": 1 } ],
			""adventure_end.adventure_success"": 1 }",
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Adventure", "wait 4", Show, "tap UI Root/Camera_InGame/window(AdventureMap)(Clone)/Panel/btnHelp",
			"tap " + Map + "/Item/Back", "wait 1", Confirm, "wait 3",
			"tap " + Deck + "/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)#3", "wait 1", Show, "tap " + Deck + "/PartyScrollView/Back (0)/Slot(Clone)",
			"tap " + Deck + "/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)", "wait 1", Show,
			"tap " + Deck + "/btnEnter", "wait 3", Show,
			"tap " + Map + "/Item(Clone)/Back", "wait 1", Confirm, "wait 3", Show);
		string[] shows = output.Split(Mark);

		Assert.Contains(Map + "/Item/LabelTitle\tlabel: Forest", shows[1]);
		Assert.Contains(Map + "/Item/LabelDesc\tlabel: A quiet forest", shows[1]);
		Assert.Contains(Map + "/Item(Clone)/LabelTitle\tlabel: Cave", shows[1]);
		Assert.Contains(Map + "/Item(Clone)/LabelClickInfo\tlabel: **UiText_5581**", shows[1]);	// finished
		// Fedor alone misses the forest's sub-type condition (Condition_101): the difficulty's rate, 80%.
		Assert.Contains(Deck + "/ConditionGroup/Grid/Item0/Icon\tsprite: Condition_101", shows[2]);
		Assert.Contains(Deck + "/SucessGroup/LabelSuccessSumRate\tlabel: 80%", shows[2]);
		// Hansinwoo put in the party instead meets it: its bonus; the expedition costs five story stamina.
		Assert.Contains(Deck + "/PartyScrollView/Back (0)/Slot(Clone)/Icon\tsprite: Hansinwoo_01", shows[3]);
		Assert.Contains(Deck + "/SucessGroup/LabelSuccessRate\tlabel: 80%", shows[3]);
		Assert.Contains(Deck + "/SucessGroup/LabelSuccessSumRate\tlabel: 81%", shows[3]);
		Assert.Contains(Deck + "/btnEnter/LabelCnt\tlabel: -5", shows[3]);
		Assert.Contains(noblesse.Request.Command.ADVENTURE_START + " recv success", output);
		Assert.Contains("UI Root/Camera/TopArea/TOP_AP/Text\tlabel: 55 / 60", shows[4]);
		// The forest sent shows running with its hour left.
		Assert.Contains(Map + "/Item/UseGroup/Grid/Item0/Icon\tsprite: Hansinwoo_01", shows[4]);
		Assert.Matches("Grid/Item/playingGroup/LabelTitle\tlabel: 00:59:[0-5][0-9]", shows[4]);
		// The finished cave claimed: the difficulty's reward and the success reward listed.
		Assert.Contains(noblesse.Request.Command.ADVENTURE_END + " recv success", output);
		Assert.Contains("UI Root/Camera/LobbyPopupBox/Widget/Widget_Type11/ScrollView/Grid/Goods/lbGoodsValue\tlabel: Gold 700", shows[5]);
		Assert.Contains("UI Root/Camera/LobbyPopupBox/Widget/Widget_Type11/ScrollView/Grid/Goods(Clone)/lbGoodsValue\tlabel: Ruby 20", shows[5]);
		Assert.Contains(Map + "/Item/LabelDesc\tlabel: A dark cave", shows[5]);	// open again
		Assert.Contains("GLink: article 181", output);
		Assert.DoesNotContain("Exception: System.", output);
	}

	[Fact]
	public void SecretDungeonFoundByAFriendIsFought()
	{
		const string Secrets = StageInfo + "/Widget/SecretListWidget/Scroll View/Grid/Item";
		const string Ready = "UI Root/Camera_InGame/Window(SecretParty)(Clone)";
		// Three secret tickets; the list holds the secret dungeon (map 6001) Alpha found, open to join.
		(string output, _) = Lobby(@"{ ""ticket_list"": [ { ""ticket_type"": 14, ""ticket_cnt"": 3, ""ticket_time"": 0 } ],
			""secret_dungeon_list.dungeon_list"": [ { ""user_id"": 2001, ""nick_name"": ""Alpha"", ""leader_info"": { ""item_id"": 670, ""is_character"": true },
				""dungeon_id"": 6001, ""remain_time"": 3600, ""join_flag"": true } ] }",
			OpenMode("SecretDungeon").Concat(Enumerable.Repeat("tap " + Dialogue + "\nwait 1", 4)).Concat(new[] { Show,
			"tap " + StageInfo + "/btnInto", "wait 3", "tap " + Ready + "/Deck/Button_Deck1", "wait 1", Show,
			"tap " + Ready + "/btnEnterStage", "wait 31", Show }).ToArray());
		string[] shows = output.Split(Mark);

		// The list's row selected: the finder, the map, its monsters.
		Assert.Contains(Secrets + "/LabelName\tlabel: Alpha", shows[1]);
		Assert.Contains(Secrets + "/LabelLevel\tlabel: Secret 1-1", shows[1]);
		Assert.Contains(Secrets + "/secretIcon\tsprite: Wooikhan_01", shows[1]);
		Assert.Contains(StageInfo + "/Widget/MonsterWidget/Scroll View/Grid/Slot(Clone)/Icon\tsprite: Monster1_01", shows[1]);
		// The ready window with deck 1, then the fight, won and reported.
		Assert.Contains(Ready + "/Title\tlabel: Secret 1-1", shows[2]);
		Assert.Contains(Ready + "/Deck/CharacterSlot/1/Slot(Clone)/Icon\tsprite: Hansinwoo_01", shows[2]);
		Assert.Contains(noblesse.Request.Command.START_SECRET_DUNGEON + " recv success", output);
		Assert.Contains(noblesse.Request.Command.END_SECRET_DUNGEON + " recv success", output);
		Assert.Contains(Result + "/Reward/Sprite\tsprite: Dun_Result_Win", shows[3]);
		Assert.Contains("GLink: article 155", output);
		Assert.DoesNotContain("Exception: System.", output);
	}

	[Fact]
	public void FierceBattleShowsTheChainAndMatchesTheNextOpponent()
	{
		const string Fierce = "UI Root/Camera_InGame/window(FierceBattle)(Clone)";
		const string Matching = "UI Root/Camera_InGame/window(FierceBattleMatching)(Clone)";
		const string Rewards = "UI Root/Camera_InGame/window(FierceBattleRewardInfo)(Clone)";
		// One fight already logged (Gamma); the next opponent Delta, led by Wooikhan.
		(string output, _) = Lobby(@"{ ""ticket_list"": [ { ""ticket_type"": 18, ""ticket_cnt"": 5, ""ticket_time"": 0 } ],
			""stamina_battle_info.battle_log"": [ { ""nick_name"": ""Gamma"", ""level"": 8 } ],
			""stamina_battle_info.target_nick_name"": ""Delta"", ""stamina_battle_info.target_level"": 11,
			""stamina_battle_info.target_leader_info"": { ""item_id"": 670, ""is_character"": true },
			""stamina_battle_info.target_team"": { ""reader_uid"": 41, ""hero_info"": [ { ""item_uid"": 41, ""item_id"": 670, ""level"": 5, ""is_character"": true } ] } }",
			OpenMode("ChaosDungeon").Concat(new[] { Show, "tap " + Fierce + "/btnReward", "wait 2", "tap " + Rewards + "/btnTab (2)", "wait 1", Show,
			"tap " + Rewards + "/btnClose", "wait 1", "tap " + Fierce + "/Spot1", "wait 3", Show }).ToArray());
		string[] shows = output.Split(Mark);

		// The logged fight on the first spot, the next opponent on the second, the rest empty.
		Assert.Contains(noblesse.Request.Command.STAMINA_BATTLE_INFO + " recv success", output);
		Assert.Contains(Fierce + "/Spot0/Name\tlabel: Gamma", shows[1]);
		Assert.Contains(Fierce + "/Spot1/Name\tlabel: Delta", shows[1]);
		Assert.Contains(Fierce + "/Spot1/Level\tlabel: Lv.11", shows[1]);
		Assert.Contains(Fierce + "/Spot2/Name\tlabel: \n", shows[1]);
		// The reward window's weekly tab lists the mode's ranking rewards.
		Assert.Contains(Rewards + "/rewardInfo/Grid/item_1/LabelRank\tlabel: 2 ~ 10", shows[2]);
		// The next opponent's spot opens the matching window with the opponent's leader.
		Assert.Contains(Matching + "/EnemyInfo/NameTag/Name\tlabel: Delta", shows[3]);
		Assert.Contains(Matching + "/EnemyInfo/MainChar\tsprite: Wooikhan_01", shows[3]);
		Assert.Contains("GLink: article 157", output);
		Assert.DoesNotContain("Exception: System.", output);
	}

	[Fact]
	public void PowerWarfareZoneIsFoughtAndTheRewardsShown()
	{
		const string Info = "UI Root/Camera_InGame/Window(PowerWarfareInfo)(Clone)";
		const string Play = "UI Root/Camera_InGame/Window(PowerWarfarePlay)(Clone)";
		const string Deck = "UI Root/Camera_InGame/Window(PowerWarfareDeck)(Clone)";
		// A Union member (home zones 1 and 2) with five tickets; the 42 zones held by none; the end's reply: 2 rubies.
		string zones = string.Join(", ", Enumerable.Range(1, 42).Select(z => @"{ ""zone_number"": " + z + @", ""noblesse_score"": 0, ""werewolf_score"": 0, ""union_score"": 0, ""first_attack_uid"": 0 }"));
		(string output, _) = Lobby(@"{ ""power_warfare_uid"": 3, ""ticket_list"": [ { ""ticket_type"": 20, ""ticket_cnt"": 5, ""ticket_time"": 0 } ],
			""power_warfare_info.power_warfare_data"": [ { ""power_warfare_uid"": 3, ""member_count_rate"": 30, ""power_warfare_score"": 0, ""power_warfare_occupy"": 0, ""power_warfare_buff_rate"": 5 } ],
			""power_warfare_info.power_warfare_zone_data"": [ " + zones + @" ],
			""power_warfare_combat_end.reward_index"": 1, ""power_warfare_combat_end.reward_count"": 2 }",
			OpenMode("PowerWarfare").Concat(new[] {
			"tap " + Info + "/Window(PowerWarfareMap)(Clone)/copyTile(Clone)", "wait 2", "tap " + Info + "/btnPowerWarfareEnter", "wait 3",
			"tap " + Play + "/btnDeck", "wait 3", "tap " + Deck + "/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)", "wait 1",
			"tap " + Deck + "/Slots/1/1", "wait 1", "tap " + Deck + "/Slots/1/1", "wait 1", Show,
			"tap " + Deck + "/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)", "wait 1",
			"tap " + Deck + "/Slots/1/1", "wait 1", "tap UI Root/Camera/TopArea/TOP_Title/btnClose", "wait 3", Show,
			"tap " + Play + "/btnPlay", "wait 2", "tap UI Root/Camera/window(CommonBox)/MessagingPanel/BtnMessagingOk", "wait 11", Show, "wait 30", Show,
			"tap " + Result + "/BtnSelect", "wait 15", "tap " + Info + "/btnPowerWarfareReward", "wait 2", Show }).ToArray());
		string[] shows = output.Split(Mark);

		// The hero placed, then taken out again (the team left with no leader): its slot shows empty.
		Assert.Contains(Deck + "/Slots/1/1/Icon\tsprite: \n", shows[1]);
		// Zone 1 picked: its buffed heroes, each difficulty's ruby reward, the team of one.
		Assert.Contains(Play + "/CharacterBuff/BuffSlot2/sp_Icon\tsprite: Wooikhan_01", shows[2]);
		Assert.Contains(Play + "/PowerWarfareLevel/btnLevelHard/sp_icon\tsprite: Icon_Ruby", shows[2]);
		Assert.Contains(Play + "/PowerWarfareLevel/btnLevelHard/lb_getReward\tlabel: 3", shows[2]);
		Assert.Contains(Play + "/Slots/1/Slot(Clone)/Icon\tsprite: Hansinwoo_01", shows[2]);
		// The easy map of zone 1 fought, won and reported: the faction's buff and the rubies shown.
		Assert.Contains(noblesse.Request.Command.POWER_WARFARE_COMBAT_START + " recv success", output);
		Assert.Contains(Hud + "/Timer/StageSub\tlabel: Zone 1-1", shows[3]);
		Assert.Contains(noblesse.Request.Command.POWER_WARFARE_COMBAT_END + " recv success", output);
		Assert.Contains(Result + "/Reward/Sprite\tsprite: Dun_Result_Win", shows[4]);
		Assert.Contains(Result + "/Reward/PowerWarfareInfo/BuffRate\tlabel: 5%", shows[4]);
		Assert.Contains(Result + "/Reward/UnderBack/Reward/value\tlabel: 2", shows[4]);
		// Back in the mode, the reward window lists the battle rewards by map (label 3: map 10003, hard).
		Assert.Contains("Window(PowerWarfareReward)(Clone)/BattleReward/3\tlabel: x3", shows[5]);
		Assert.Contains("Window(PowerWarfareReward)(Clone)/BattleReward/3/icon\tsprite: Icon_Ruby", shows[5]);
		Assert.Contains("GLink: article 125", output);
		Assert.DoesNotContain("Exception: System.", output);
	}
}
