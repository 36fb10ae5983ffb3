using System.Text.Json.Nodes;
using Xunit;

namespace Noblesse.Tests;

/// <summary>Job 59 from the program's start: the fierce battle's next opponent (after one fight logged) matched, the fight played on
/// the frame clock, its end reported and the result shown.</summary>
public class FierceTests
{
	const string Matching = "UI Root/Camera_InGame/window(FierceBattleMatching)(Clone)";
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
		// The three fierce battle decks (9 to 11) hold the account's heroes.
		foreach (int deck in new[] { 9, 10, 11 })
			account["TeamInfo"].AsArray().Add(JsonNode.Parse(@"{ ""team_idx"": " + deck + @", ""leader_uid"": 1, ""hero_list"": [1, 2, 3, 0] }"));
		File.WriteAllText(Path.Combine(dir, "server-state.json"), state.ToJsonString());
		GameRun.SignInLobbyMember(dir);
		string output = GameRun.Play(dir, "server-state.json", GameRun.ToLogin.Concat(new[] { "tap Login/SdkLoginPanel/Button", "wait 8",
			"tap UI Root/Camera_InGame/UnderArea/Lobby_ChallengeMode", "wait 5", "tap UI Root/Camera_InGame/window(SelectExtraMode)(Clone)/ChaosDungeon/icon", "wait 3",
			"tap UI Root/Camera_InGame/window(FierceBattle)(Clone)/Spot1", "wait 3", "tap " + Matching + "/btnStart", "wait 12", Show, "wait 40", Show }).ToArray());
		string[] shows = output.Split(Mark);

		// The start is sent and the fight against Delta's first deck runs on the frame clock.
		Assert.Contains(noblesse.Request.Command.STAMINA_BATTLE_START + " recv success", output);
		Assert.Contains(Hud + "/Timer/StageSub\tlabel: Delta", shows[1]);
		Assert.Matches("/CharacterUI\\(Clone\\)/DamageLabel\tlabel: [1-9]", shows[1]);
		// Won over the rounds: the end is sent and the result names the opponent.
		Assert.Contains(noblesse.Request.Command.CMD_STAMINA_BATTLE_END + " recv success", output);
		Assert.Contains(Result + "/Reward/Sprite\tsprite: Dun_Result_Win", shows[2]);
		Assert.Contains(Result + "/Reward/ChaosInfo/EnemyName\tlabel: Lv.11  Delta", shows[2]);
		Assert.DoesNotContain("Exception: System.", output);
	}
}
