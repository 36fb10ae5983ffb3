using System.Text.Json.Nodes;
using Xunit;

namespace Noblesse.Tests;

/// <summary>Jobs 51-53 from the program's start: the story act, stage and party (with a helper) picked in the
/// lobby, the stage played on the frame clock until the boss falls, the result and its statistics, a repeat,
/// the act's star chest.</summary>
public class BattleTests
{
	const string Act = "UI Root/Camera_InGame/window(SelectAct)(Clone)";
	const string Stages = "UI Root/Camera_InGame/window(StoryStageInfo)(Clone)";
	const string Party = "UI Root/Camera_InGame/window(DeckAndFrendSelect)(Clone)";
	const string Hud = "UI Root/Camera/Panel_Base/CommonUI";
	const string Result = "UI Root/Camera/Panel_Result/ResultWindow/Window";
	const string Talk = "UI Root/window(Dialogue)(Clone)/TalkObject/Background/Talk\tlabel: ", NextLine = "tap UI Root/window(Dialogue)(Clone)/Collider\nwait 1";

	// An unknown command prints the player's help line: it marks where each screen listing starts.
	const string Show = "mark\nshow", Mark = "commands: show |";

	// A friend whose team holds Wooikhan (state 1: a friend; summon_flag: can help today).
	const string FriendState = @"{ ""friend_list"": [ { ""friend_uid"": 2001, ""nick_name"": ""Alpha"", ""lv"": 12, ""last_login"": 3600,
		""state"": 1, ""summon_flag"": true, ""leader_info"": { ""item_id"": 670, ""is_character"": true },
		""team_info"": { ""reader_uid"": 21, ""hero_info"": [ { ""item_uid"": 21, ""item_id"": 670, ""level"": 12, ""is_character"": true } ] } } ],
		""get_last_login_update.last_login"": [ 7200 ] }";

	// The story menu, act 1, the first stage; the party window.
	static readonly string[] ToParty = {
		"tap UI Root/Camera_InGame/UnderArea/Lobby_StoryMode", "wait 3", Show,
		"tap " + Act + "/BackGround", "wait 3", Show,
		"tap " + Stages + "/btnEnter", "wait 3" };

	// Deck 1 and the friend's hero as the helper.
	static readonly string[] PickParty = {
		"tap " + Party + "/Deck/DeckWidget/Button_Deck1", "wait 1",
		"tap " + Party + "/Friend/FriendList/Grid/Item(Clone)/Slot(Clone)", "wait 1", Show };

	// The sample account with the test's additions, played into the lobby; the server state after the run.
	static (string output, JsonObject account) Lobby(string accountJson, params string[] script) { return GameRun.LobbyWith(accountJson, script); }

	[Fact]
	public void ActStageAndPartyWithAHelperArePicked()
	{
		(string output, _) = Lobby(FriendState, ToParty.Concat(PickParty).ToArray());
		string[] shows = output.Split(Mark);

		Assert.Contains(Act + "/LabelAct\tlabel: ACT.1", shows[1]);
		// Act 1's twenty stages, the first (the next to play) selected with its exp and gold; no stars yet.
		Assert.Contains(Stages + "/LabelAct\tlabel: Act.1", shows[2]);
		Assert.Equal(20, shows[2].Split('\n').Count(l => l.Contains("/TweenGroup/Label\tlabel: 1 - ")));
		Assert.Contains(Stages + "/StarRewardWidget/Label\tlabel: 0/60", shows[2]);
		Assert.Contains(Stages + "/RewardWidget/Bubble/LabelExpValue\tlabel: 10\n", shows[2]);
		Assert.Contains(Stages + "/RewardWidget/Bubble/LabelGoldValue\tlabel: 100", shows[2]);
		// The party: the stage and its cost, deck 1's heroes, the guest and the friend offered as helpers,
		// the friend's hero picked.
		Assert.Contains(Party + "/Story/lbTitle\tlabel: 1-1", shows[3]);
		Assert.Contains(Party + "/Deck/btnEnterStage/usePoint/Label\tlabel: -6", shows[3]);
		Assert.Contains(Party + "/Deck/DeckWidget/slotGrid/Slot0/Icon\tsprite: Hansinwoo_01", shows[3]);
		Assert.Contains(Party + "/Friend/FriendList/Grid/Item/dummyChar/LabelName\tlabel: Fedor", shows[3]);
		Assert.Contains(Party + "/Friend/FriendList/Grid/Item(Clone)/friendChar/LabelName\tlabel: Alpha", shows[3]);
		Assert.Contains(Party + "/Friend/Slot(Clone)/Icon\tsprite: Wooikhan_01", shows[3]);
		Assert.DoesNotContain("Exception: System.", output);
	}

	[Fact]
	public void StoryStageIsFoughtToTheBossAndTheResultShows()
	{
		// Act 1's last stage (1-19 cleared), which offers no guest: the friend's row comes first. The account
		// 10 exp short of level 11, which the end's reply gives.
		(string output, _) = Lobby(@"{ ""last_stage_id"": 19, ""exp"": 5490, ""end_story_stage.level"": 11, ""end_story_stage.exp"": 5510, " + FriendState.Substring(1), ToParty.Concat(PickParty.Select(l => l.Replace("Item(Clone)/Slot", "Item/Slot"))).Concat(new[] {
			"tap " + Party + "/Deck/btnEnterStage", "wait 8", Show, NextLine, NextLine, "wait 9", Show,
			"tap " + Hud + "/CharacterSkillUI(Clone)/Btn_Skill0", "wait 2", Show,
			"wait 15", Show, NextLine, NextLine, "wait 18", Show,
			"tap " + Result + "/BtnStatistics", "wait 1", Show,
			"tap " + Result + "/BtnNext", "wait 15", Show }).ToArray());
		string[] shows = output.Split(Mark);

		// The stage's own dialogue first (a tap a line), then in the fight: the stage's labels, the boss's gauge
		// wearing down, the party's skill panels.
		Assert.Contains("START_STORY_STAGE recv success", output);
		Assert.Contains(Talk + "1-20 start 1", shows[4]);
		Assert.DoesNotContain(Talk, shows[5]);
		Assert.Contains(Hud + "/Timer/StageSub\tlabel: 1-20", shows[5]);
		Assert.Contains(Hud + "/Timer/Sector\tlabel: 1/1", shows[5]);
		Assert.Matches(Hud + "/BossGauge/HPLabel\tlabel: [0-9,]+ / 2,000", shows[5]);
		Assert.DoesNotContain(Hud + "/BossGauge/HPLabel\tlabel: 2,000 / 2,000", shows[5]);
		Assert.Contains(Hud + "/CharacterSkillUI(Clone)/Face\tsprite: Wooikhan_01", shows[5]);
		// Hansinwoo's skill, tapped, is cast and cools down.
		Assert.Contains(Hud + "/SkillName/Name\tlabel: Slash", shows[6]);
		Assert.Matches(Hud + "/CharacterSkillUI\\(Clone\\)/Btn_Skill0/CoolTime\tlabel: [12]", shows[6]);
		// Won with all four standing: the end dialogue, then the end is sent, the friend's help reported, three
		// stars, the heroes given the stage's exp; the account's level-up banner (level, energy cap gain, cap) after
		// the quests' banners.
		Assert.Contains(Talk + "1-20 end 1", shows[7]);
		Assert.Contains("END_STORY_STAGE recv success", output);
		Assert.Contains(noblesse.Request.Command.USE_FRIEND_SUMMON + " recv success", output);
		Assert.Contains(Result + "/Reward/Sprite\tsprite: Dun_Result_Win", shows[8]);
		foreach (int star in new[] { 0, 1, 2 })
			Assert.Contains(Result + "/Star/Back" + star + "/Star\t", shows[8]);
		Assert.Contains(Result + "/Exp/Hero0/Slot/Slot(Clone)/Icon\tsprite: Hansinwoo_01", shows[8]);
		Assert.Contains(Result + "/Exp/Hero0/Exp\tlabel: +200", shows[8]);
		Assert.Contains(Result + "/Exp/UserExp/Level\tlabel: Lv.11", shows[8]);
		Assert.Contains("NavigationUI(Clone)/NaviCamera/Navi_Quest/msg\tlabel: 11 3 63", shows[8]);
		// The statistics list each of the party with the damage dealt.
		foreach (string hero in new[] { "Hansinwoo", "Wooikhan", "Fedor" })
			Assert.Matches("StatisticsWindow\\(Clone\\)/Scroll View/Grid/Slot0(\\(Clone\\))?/LabelName\tlabel: " + hero, shows[9]);
		Assert.Matches("StatisticsWindow\\(Clone\\)/Scroll View/Grid/Slot0/LabelValue\tlabel: [1-9]", shows[9]);
		// Next: back in the lobby the story goes on at act 2's first stage, its party window open.
		Assert.Matches("UI Root/Camera_InGame/UnderArea/Lobby_StoryMode/sp_IngStory/Label\tlabel: .*2-1", shows[10]);
		Assert.Contains(Party + "/Story/lbTitle\tlabel: 2-1", shows[10]);
		Assert.DoesNotContain("Exception: System.", output);
	}

	[Fact]
	public void RepeatWithTheLoseStopOffKeepsItsDeckAndTheDefeatShows()
	{
		const string Tower = "UI Root/Camera_InGame/window(TowerDungeon)(Clone)";
		// The tower cleared to its top floor (100, picked on opening); deck 2 holds Fedor alone.
		(string output, _) = Lobby(@"{ ""ticket_list"": [ { ""ticket_type"": 17, ""ticket_cnt"": 5, ""ticket_time"": 0 } ], ""last_tower_id"": 4100,
			""TeamInfo"": [ { ""team_idx"": 1, ""leader_uid"": 1, ""hero_list"": [ 1, 2, 3, 0 ] }, { ""team_idx"": 2, ""leader_uid"": 3, ""hero_list"": [ 3, 0, 0, 0 ] } ] }",
			new[] { "tap UI Root/Camera_InGame/UnderArea/Lobby_ChallengeMode", "wait 5", "tap UI Root/Camera_InGame/window(SelectExtraMode)(Clone)/cleanDungeon/icon", "wait 3" }
			.Concat(Enumerable.Repeat("tap UI Root/window(Dialogue)(Clone)/Collider\nwait 1", 4)).Concat(new[] {
			"tap " + Tower + "/btnEnter", "wait 3", "tap " + Party + "/Deck/DeckWidget/Button_Deck2", "wait 1",
			"tap " + Party + "/Deck/btnContiStart", "wait 1", "tap " + Party + "/ContiWindow/Toggle2", "wait 1",
			"tap " + Party + "/Deck/btnEnterStage", "wait 30", Show,
			"tap ContinueUI(Clone)/ContinueCamera/Panel_Continue/Background", "wait 15", Show }).ToArray());
		string[] shows = output.Split(Mark);

		// The first run lost, the repeat goes on (the lose stop switched off) with deck 2 on the cleared floor.
		Assert.Equal(2, output.Split(noblesse.Request.Command.START_TOWER_DUNGEON + " recv success").Length - 1);
		Assert.Contains(Hud + "/Timer/StageSub\tlabel: 20-5", shows[1]);
		Assert.Contains(Hud + "/CharacterSkillUI(Clone)/Face\tsprite: Fedor_01", shows[1]);
		Assert.DoesNotContain(Hud + "/CharacterSkillUI(Clone)/Face\tsprite: Hansinwoo_01", shows[1]);
		// Stopped: the second run's defeat stays on screen.
		Assert.Contains(Result + "/Reward/Sprite\tsprite: Dun_Result_Lose", shows[2]);
		Assert.DoesNotContain("Exception: System.", output);
	}

	// What the tutorial asks, a round at a time: its pointer, the dialogue's next line, a tap anywhere when
	// it points at nothing, a double touch of the ground it points at (stage 2's team move).
	static readonly string[] FollowTutorial = { "tap TutorialUI(Clone)/Camera/Indicator", "wait 1", "tap UI Root/window(Dialogue)(Clone)/Collider",
		"wait 1", "tap TutorialUI(Clone)/Camera/Block", "wait 1", "touch TutorialUI(Clone)/Camera/Indicator", "touch TutorialUI(Clone)/Camera/Indicator", "wait 1" };

	[Fact]
	public void NewAccountFightsTheTutorialBattlesIntoTheLobby()
	{
		string dir = GameRun.NewDataDir();
		File.WriteAllText(Path.Combine(dir, "server-state.json"), "{}");
		string output = GameRun.Play(dir, "server-state.json", GameRun.ToLogin.Concat(new[] {
			"tap Login/SdkLoginPanel/Grid/btnLogin (3)", "wait 3", "type Login/RegisterUser/InputField Mina", "tap Login/RegisterUser/Button",
			"wait 85", Show, "tap TutorialUI(Clone)/Camera/Indicator", "wait 10", Show })
			.Concat(Enumerable.Repeat(FollowTutorial, 120).SelectMany(round => round)).Append(Show).ToArray());
		string[] shows = output.Split(Mark);

		// The prologue with the map's guests, the intro movie, then the first stage with the account's
		// own hero: started, won and ended on the server, each step saved.
		Assert.Contains("MediaPlayerCtrl: playing", output);
		foreach (var command in new[] { noblesse.Request.Command.SET_TUTORIAL_LV, noblesse.Request.Command.TUTORIAL_STAGE_START, noblesse.Request.Command.TUTORIAL_STAGE_END })
			Assert.Contains(command + " recv success", output);
		Assert.Contains(Result + "/Reward/Sprite\tsprite: Dun_Result_Win", shows[1]);
		Assert.Contains(Result + "/Exp/Hero0/Slot/Slot(Clone)/Icon\tsprite: Hansinwoo_01", shows[1]);
		// The pointer at the go-to-main button leads back to the lobby, where the next step points on.
		Assert.Contains("UI Root/Camera/TopArea/TOP_Profile/nickName\tlabel: Mina", shows[2]);
		Assert.Contains("TutorialUI(Clone)/Camera/Indicator\tbutton", shows[2]);
		// Followed on: the party of Fedor in front and Wooikhan left, stages 2 and 3 started and ended, the hero
		// window's steps; the tutorial ends in the lobby, saved on the server.
		Assert.Equal(3, output.Split(noblesse.Request.Command.TUTORIAL_STAGE_END + " recv success").Length - 1);
		// The enchant with the EvilBlade as material; the free summon bought, its effect played.
		foreach (var command in new[] { noblesse.Request.Command.HERO_ENCHANT, noblesse.Request.Command.BUY_SHOP })
			Assert.Contains(command + " recv success", output);
		Assert.Contains("MovieAsset/EffectGacha0.mp4", output);
		Assert.Contains("UI Root/Camera_InGame/UnderArea/Lobby_StoryMode\tbutton", shows[3]);
		Assert.DoesNotContain("TutorialUI(Clone)", shows[3]);
		JsonObject account = JsonNode.Parse(File.ReadAllText(Path.Combine(dir, "server-state.json")))["accounts"][0].AsObject();
		Assert.Equal("[3,2,0,1]", account["TeamInfo"][0]["hero_list"].ToJsonString());
		Assert.Equal((int)TUTORIAL_STEP.TutorialEnd, (int)account["tutorial_lv"]);
		Assert.DoesNotContain("Exception: System.", output);
	}

	[Fact]
	public void ActStarChestIsClaimed()
	{
		// The act's clear list reports 15 stars; the claim's reply names the first chest's reward; act 2 reached.
		(string output, _) = Lobby(@"{ ""last_stage_id"": 25, ""total_star"": 15, ""story_star_reward.reward_id"": 5301 }",
			"tap UI Root/Camera_InGame/UnderArea/Lobby_StoryMode", "wait 3", "tap " + Act + "/BackGround", "wait 3", Show,
			"tap " + Stages + "/StarRewardWidget/SliderGroup/Box0/Slot(Clone)", "wait 2", Show,
			"tap UI Root/Camera/LobbyPopupBox/BG_Round_100/Btn_Right", "wait 1", "tap " + Stages + "/btnNextAct", "wait 3", Show);
		string[] shows = output.Split(Mark);

		Assert.Contains(Stages + "/StarRewardWidget/Label\tlabel: 15/60", shows[1]);
		Assert.Contains("STORY_STAR_REWARD recv success", output);
		Assert.Contains("UI Root/Camera/LobbyPopupBox/BG_Round_100/msg1\tlabel: " + LanguageManager.GetText("UiText_354"), shows[2]);
		Assert.Contains("UI Root/Camera/LobbyPopupBox/Widget/Widget_Type11/ScrollView/Grid/Goods/lbGoodsValue\tlabel: Gold 1,000", shows[2]);
		// The next act's twenty stages and its own chests.
		Assert.Contains(Stages + "/LabelAct\tlabel: Act.2", shows[3]);
		Assert.Equal(20, shows[3].Split('\n').Count(l => l.Contains("/TweenGroup/Label\tlabel: 2 - ")));
		Assert.Contains(Stages + "/StarRewardWidget/SliderGroup/Box0/Slot(Clone)/Icon\tsprite: Icon_Gold", shows[3]);
		Assert.DoesNotContain("Exception: System.", output);
	}
}
