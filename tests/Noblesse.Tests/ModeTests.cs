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
	static (string output, JsonObject account) Lobby(string accountJson, params string[] script)
	{
		string dir = GameRun.NewDataDir();
		JsonNode state = JsonNode.Parse(File.ReadAllText(Path.Combine(GameRun.Root, "stubs", "Servers", "state-lobby.json")));
		foreach (var kv in JsonNode.Parse(accountJson).AsObject().ToList())
			state["accounts"][0][kv.Key] = kv.Value.DeepClone();
		File.WriteAllText(Path.Combine(dir, "server-state.json"), state.ToJsonString());
		GameRun.SignInLobbyMember(dir);
		string output = GameRun.Play(dir, "server-state.json", GameRun.ToLogin.Concat(new[] { "tap Login/SdkLoginPanel/Button", "wait 8" }).Concat(script).ToArray());
		return (output, JsonNode.Parse(File.ReadAllText(Path.Combine(dir, "server-state.json")))["accounts"][0].AsObject());
	}

	// The challenge menu, then a mode's item once its opening effect has played.
	static string[] OpenMode(string item)
	{
		return new[] { "tap UI Root/Camera_InGame/UnderArea/Lobby_ChallengeMode", "wait 5", "tap " + Extra + "/" + item + "/icon", "wait 3" };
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
		Assert.Contains(noblesse.Request.Command.START_DAILY_DUNGEON + " recv success", output);
		Assert.Contains(Hud + "/Timer/StageMain\tlabel: Daily 1", shows[4]);
		Assert.Contains(Hud + "/Timer/StageSub\tlabel: 1", shows[4]);
		Assert.Contains(noblesse.Request.Command.END_DAILY_DUNGEON + " recv success", output);
		Assert.Contains(Result + "/Reward/Sprite\tsprite: Dun_Result_Win", shows[5]);
		Assert.DoesNotContain("Exception: System.", output);
	}
}
