using System.Text.Json.Nodes;
using Xunit;

namespace Noblesse.Tests;

/// <summary>Job 59 from the program's start: the ranking asked for, a deck set, the fierce battle's next opponent (after one fight logged)
/// matched and rematched, the fight played on the frame clock, its end reported, the result and its statistics shown.</summary>
public class FierceTests
{
	const string Fierce = "UI Root/Camera_InGame/window(FierceBattle)(Clone)";
	const string Matching = "UI Root/Camera_InGame/window(FierceBattleMatching)(Clone)";
	const string Party = "UI Root/Camera_InGame/window(FierceBattleParty)(Clone)";
	const string Hud = "UI Root/Camera/Panel_Base/CommonUI";
	const string Result = "UI Root/Camera/Panel_Result/ResultWindow/Window";
	const string Show = "mark\nshow", Mark = "commands: show |";

	[Fact]
	public void FierceBattleIsFoughtToItsResult()
	{
		string dir = GameRun.NewDataDir();
		JsonNode state = JsonNode.Parse(File.ReadAllText(Path.Combine(GameRun.Root, "stubs", "Servers", "state-lobby.json")));
		JsonObject account = state["accounts"][0].AsObject();
		foreach (var kv in JsonNode.Parse(@"{ ""ticket_list"": [ { ""ticket_type"": 18, ""ticket_cnt"": 5, ""ticket_time"": 0 } ],
			""stamina_battle_info.battle_log"": [ { ""nick_name"": ""Gamma"", ""level"": 8 } ], ""stamina_battle_info.target_nick_name"": ""Delta"", ""stamina_battle_info.target_level"": 11,
			""stamina_battle_info.target_leader_info"": { ""item_id"": 670, ""is_character"": true },
			""stamina_battle_info.target_team"": { ""guild_battle_hero_list"": [ " + string.Join(", ", new[] { 41, 42, 43 }.Select(uid => @"{ ""reader_uid"": " + uid + @", ""hero_info"": [ { ""item_uid"": " + uid + @", ""item_id"": 670, ""level"": 5, ""is_character"": true } ] }")) + @" ] } }").AsObject().ToList())
			account[kv.Key] = kv.Value.DeepClone();
		// The sample's three fierce battle decks (9 to 11) hold two of the account's heroes; a new opponent is as strong.
		foreach (string field in new[] { "target_nick_name", "target_level", "target_leader_info", "target_team" })
			account["stamina_battle_rematch." + field] = account["stamina_battle_info." + field].DeepClone();
		File.WriteAllText(Path.Combine(dir, "server-state.json"), state.ToJsonString());
		GameRun.SignInLobbyMember(dir);
		string output = GameRun.Play(dir, "server-state.json", GameRun.ToLogin.Concat(new[] { "tap Login/SdkLoginPanel/Button", "wait 8",
			"tap UI Root/Camera_InGame/UnderArea/Lobby_ChallengeMode", "wait 5", "tap UI Root/Camera_InGame/window(SelectExtraMode)(Clone)/ChaosDungeon/icon", "wait 3",
			"tap " + Fierce + "/btnRanking", "wait 2", "tap UI Root/Camera/TopArea/TOP_Title/btnClose", "wait 1", "tap " + Fierce + "/Spot1", "wait 3",
			// The own deck's refresh opens the party: the third hero joins deck 9; then a new opponent, for rubies.
			"tap " + Matching + "/MyInfo/btnRefresh", "wait 2", "tap " + Party + "/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)#3", "wait 1",
			"tap " + Party + "/DeckInfo/deckPanel/Deck1/Slot(Clone)#3", "wait 2", "tap UI Root/Camera/TopArea/TOP_Title/btnClose", "wait 1",
			"tap " + Matching + "/EnemyInfo/btnRefresh", "wait 1", "tap UI Root/Camera/LobbyPopupBox/BG_Round_100/Btn_Right", "wait 2",
			"tap " + Matching + "/btnStart", "wait 12", Show, "wait 48", Show,
			"tap " + Result + "/BtnStatistics", "wait 1", Show, "tap " + Result + "/StatisticsWindow(Clone)/Btn2", "wait 1", Show }).ToArray());
		string[] shows = output.Split(Mark);

		// The ranking and a new opponent are asked for; deck 9 now holds the third hero.
		Assert.Contains(noblesse.Request.Command.STAMINA_BATTLE_RANK + " recv success", output);
		Assert.Contains(noblesse.Request.Command.STAMINA_BATTLE_REMATCH + " recv success", output);
		Assert.Equal("[1,2,3,0]", JsonNode.Parse(File.ReadAllText(Path.Combine(dir, "server-state.json")))["accounts"][0]["TeamInfo"][1]["hero_list"].ToJsonString());

		// The start is sent and the fight against Delta's first deck runs on the frame clock.
		Assert.Contains(noblesse.Request.Command.STAMINA_BATTLE_START + " recv success", output);
		Assert.Contains(Hud + "/Timer/StageSub\tlabel: Delta", shows[1]);
		Assert.Matches("/CharacterUI\\(Clone\\)/DamageLabel\tlabel: [1-9]", shows[1]);
		// Won over the rounds: the end is sent and the result names the opponent.
		Assert.Contains(noblesse.Request.Command.STAMINA_BATTLE_END + " recv success", output);
		Assert.Contains(Result + "/Reward/Sprite\tsprite: Dun_Result_Win", shows[2]);
		Assert.Contains(Result + "/Reward/ChaosInfo/EnemyName\tlabel: Lv.11  Delta", shows[2]);
		// The statistics' tabs: the damage dealt, then the healing (none).
		Assert.Matches("StatisticsWindow\\(Clone\\)/Scroll View/Grid/Slot0/LabelValue\tlabel: [1-9]", shows[3]);
		Assert.Matches("StatisticsWindow\\(Clone\\)/Scroll View/Grid/Slot0/LabelValue\tlabel: 0\n", shows[4]);
		Assert.DoesNotContain("Exception: System.", output);
	}

	[Fact]
	public void RankingShowsARowWhoseLeaderTheTableLacks()
	{
		const string Row = "UI Root/Camera_InGame/window(FierceBattleRank)(Clone)/ScrollView/grid/FierceRankSlot(Clone)";
		// Beta's leader is a hero that the character table has no row for.
		var (output, _) = GameRun.LobbyWith(@"{ ""stamina_battle_rank.rank_info"": [ { ""rank"": 2, ""user_id"": 2002, ""nick_name"": ""Beta"", ""level"": 12, ""pvp_point"": 2400,
			""win_cnt"": 7, ""lose_cnt"": 2, ""leader_info"": { ""item_id"": 690, ""is_character"": true } } ] }",
			"tap UI Root/Camera_InGame/UnderArea/Lobby_ChallengeMode", "wait 5", "tap UI Root/Camera_InGame/window(SelectExtraMode)(Clone)/ChaosDungeon/icon", "wait 3",
			"tap " + Fierce + "/btnRanking", "wait 2", "show");

		// The row is shown, with the default face.
		Assert.Contains(Row + "/LabelName\tlabel: Beta", output);
		Assert.Contains(Row + "/SpriteCharIcon\tsprite: " + NobDefine.Constant.DEFAULT_LEADER_IMAGE, output);
	}
}
