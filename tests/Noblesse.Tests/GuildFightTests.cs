using System.Text.Json.Nodes;
using Xunit;

namespace Noblesse.Tests;

/// <summary>Jobs 42, 49, 50 (with 52): the friendly battle, the guild raid and the guild battle fought from the
/// lobby to their result and end request.</summary>
public class GuildFightTests
{
	const string Friends = "UI Root/Camera_InGame/window(FriendList)(Clone)";
	const string Visit = "UI Root/Camera_InGame/window(visit)(Clone)";
	const string Guild = "UI Root/Camera_InGame/window(garmun)(Clone)";
	const string Hud = "UI Root/Camera/Panel_Base/CommonUI";
	const string Result = "UI Root/Camera/Panel_Result/ResultWindow/Window";

	// An unknown command prints the player's help line: it marks where each screen listing starts.
	const string Show = "mark\nshow", Mark = "commands: show |";

	// The sample account with the test's additions, played into the lobby.
	static string Lobby(string accountJson, params string[] script) { return GameRun.LobbyWith(accountJson, script).output; }

	[Fact]
	public void FriendlyBattleIsFoughtToItsResult()
	{
		string output = Lobby(@"{ ""friend_list"": [ { ""friend_uid"": 2001, ""nick_name"": ""Alpha"", ""lv"": 12, ""last_login"": 3600, ""state"": 1, ""leader_info"": { ""item_id"": 300 } } ],
			""visit_user.user_info"": { ""reader_uid"": 11, ""hero_info"": [ { ""item_uid"": 11, ""item_id"": 300, ""level"": 1, ""is_character"": true } ] },
			""friend_ship_fight.target_info"": { ""reader_uid"": 11, ""hero_info"": [ { ""item_uid"": 11, ""item_id"": 300, ""level"": 1, ""is_character"": true } ] } }",
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Friend", "wait 2",
			"tap " + Friends + "/Scroll View/Grid/Item/btn (3)", "wait 2", "tap " + Visit + "/Btn_FriendBattle", "wait 40", Show);
		string shown = output.Split(Mark).Last();

		// Fought in the arena against Alpha's team, won: the result without an end request (a friendly match).
		Assert.Contains(Hud + "/Timer/StageSub\tlabel: Alpha", shown);
		Assert.Contains(Hud + "/PvpSlot(Clone)/Slot(Clone)/Slot_Character/level\tlabel: [FFFFFF]Lv.1[-]", shown);
		Assert.Contains(Result + "/Reward/Sprite\tsprite: Dun_Result_Win", shown);
		Assert.DoesNotContain(noblesse.Request.Command.END_PVP + " recv success", output);
		Assert.DoesNotContain("Exception: System.", output);
	}

	// The master of Wolves.
	const string MyGuild = @"""guild_uid"": 601, ""guild_grade"": 1, ""guild_name"": ""Wolves"", ""symbol_id"": 2, ""mark_id"": 3, ""member_cnt"": 2,
		""get_guild_member.guild_member"": [
			{ ""member_uid"": 1000, ""member_nick"": ""Tester"", ""grade"": 1, ""level"": 10, ""msg"": """", ""leader_info"": { ""item_id"": 300 } },
			{ ""member_uid"": 2001, ""member_nick"": ""Alpha"", ""grade"": 4, ""level"": 12, ""msg"": """", ""leader_info"": { ""item_id"": 670 } } ]";

	[Fact]
	public void GuildRaidIsFoughtToItsResult()
	{
		const string Raid = Guild + "/RegisterUI/GarmunRaid", Ready = "UI Root/Camera_InGame/window(garmunRaid)(Clone)";
		string output = Lobby("{" + MyGuild + @", ""guild_raid_info.guild_damage"": 250000, ""guild_raid_info.guild_raid_rank"": 2 }",
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Guild", "wait 3", "tap " + Guild + "/RegisterUI/Toggle_Register/toggle_raid", "wait 2",
			"tap " + Raid + "/Btn_MoveRaid", "wait 2", "tap " + Ready + "/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)", "wait 1",
			"tap " + Ready + "/RaidReady/Btn_Start", "wait 130", Show);
		string shown = output.Split(Mark).Last();

		// The boss (750,000 of 1,000,000 left) outlasts the two minutes: the damage dealt is sent and shown.
		Assert.Contains("GUILD_RAID_END recv success", output);
		Assert.Matches(Hud + "/BossGauge/HPLabel\tlabel: 7[0-4][0-9],[0-9]{3} / 1,000,000", shown);
		Assert.Contains(Result + "/Reward/Sprite\tsprite: Dun_Result_Lose", shown);
		Assert.Matches(Result + "/Reward/GuildRaidInfo/Damage\tlabel: [1-9][0-9,]*\n", shown);
		Assert.DoesNotContain("Exception: System.", output);
	}

	const string Party = "UI Root/Camera_InGame/window(GarmunBattleParty)(Clone)", Deck = Party + "/DeckInfo/deckPanel/slot_deck";
	const string ToParty = "UI Root/Camera_InGame/window(garmunBattlePlay)(Clone)/MyInfoData/OffenceStat_1/btn_Party";

	// The first guild battle team's party window, the account's guild battle teams (team_idx 7 and 8) as given.
	static (string output, JsonObject account) PartyWith(string teams, params string[] script)
	{
		return GameRun.LobbyWith("{" + MyGuild + @", ""TeamInfo"": [ { ""team_idx"": 1, ""leader_uid"": 1, ""hero_list"": [ 1, 2, 3, 0 ] }, " + teams + @" ],
			""ticket_list"": [ { ""ticket_type"": 19, ""ticket_cnt"": 3, ""ticket_time"": 0 } ], ""guild_battle_info.user_guild_info"": { ""guild_uid"": 601, ""guild_name"": ""Wolves"" },
			""guild_battle_info.target_guild_info"": { ""guild_uid"": 701, ""guild_name"": ""Bears"", ""master_nick"": ""Bruno"" },
			""guild_battle_enter.user_guild_member_info"": [ { ""user_id"": 1000, ""user_name"": ""Tester"", ""leader_info"": { ""item_id"": 300 }, ""user_hp"": 5, ""user_pos"": 1 } ],
			""guild_battle_enter.target_guild_member_info"": [ { ""user_id"": 3001, ""user_name"": ""Bruno"", ""leader_info"": { ""item_id"": 680 }, ""user_hp"": 5, ""user_pos"": 28 } ] }",
			new[] { "tap UI Root/Camera_InGame/UnderArea/Lobby_Guild", "wait 3", "tap " + Guild + "/RegisterUI/Toggle_Register/toggle_garmunBattle", "wait 2",
				"tap " + Guild + "/RegisterUI/GarmunBattle/GarmunBattleInfo/Btn_BattleStart", "wait 2",
				"tap UI Root/Camera_InGame/window(battleMap)(Clone)/ScrollView/BattleMap/Obj_Rotation/Target_0", "wait 2", "tap " + ToParty, "wait 2" }.Concat(script).ToArray());
	}

	static JsonNode Team(JsonObject account, int index) { return account["TeamInfo"].AsArray().Single(t => (int)t["team_idx"] == index); }

	[Fact]
	public void ReplacementRefusedForItsGroupLeavesTheNextAddPlain()
	{
		// In the second team, its leader (hero 3) is picked for its own place and refused (its group is in a
		// team); then hero 2 goes into an empty place: an add, which leaves hero 3 the leader.
		(string output, JsonObject account) = PartyWith(@"{ ""team_idx"": 8, ""leader_uid"": 3, ""hero_list"": [ 3, 0, 0, 0 ] }",
			"tap " + Party + "/Tab_GarmunDeck_2", "wait 1",
			"tap " + Party + "/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)#3", "wait 1", "tap " + Deck + "0", "wait 1",
			"tap " + Party + "/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)#2", "wait 1", "tap " + Deck + "1", "wait 2", Show);
		string shown = output.Split(Mark).Last();

		Assert.Equal("[3,2,0,0]", Team(account, 8)["hero_list"].ToJsonString());
		Assert.Contains(Deck + "0/Slot_Character/leader\tsprite:", shown);
		Assert.DoesNotContain(Deck + "1/Slot_Character/leader", shown);
	}

	[Fact]
	public void LeaderChangeCancelledLeavesASlotClickARemoval()
	{
		// The leader change is cancelled by the dark overlay, then by leaving the window: each next click on a
		// hero of the first team takes it out, and hero 1 stays the leader.
		(string output, JsonObject account) = PartyWith(@"{ ""team_idx"": 7, ""leader_uid"": 1, ""hero_list"": [ 1, 2, 3, 0 ] }",
			"tap " + Party + "/Button_LeaderChange", "wait 1", "tap " + Party + "/DeckInfo/deckPanel/RegisterDark", "wait 1", "tap " + Deck + "1", "wait 2",
			"tap " + Party + "/Button_LeaderChange", "wait 1", "tap UI Root/Camera/TopArea/TOP_Title/btnClose", "wait 1",
			"tap UI Root/Camera/TopArea/TOP_Title/btnClose", "wait 2", "tap " + ToParty, "wait 2", "tap " + Deck + "2", "wait 2");

		Assert.Equal("[1,0,0,0]", Team(account, 7)["hero_list"].ToJsonString());
		Assert.Equal(1, (int)Team(account, 7)["leader_uid"]);
	}

	[Fact]
	public void GuildBattleIsFoughtToItsResult()
	{
		const string Map = "UI Root/Camera_InGame/window(battleMap)(Clone)/ScrollView/BattleMap/Obj_Rotation";
		const string Play = "UI Root/Camera_InGame/window(garmunBattlePlay)(Clone)", Party = "UI Root/Camera_InGame/window(GarmunBattleParty)(Clone)";
		const string Back = "tap UI Root/Camera/TopArea/TOP_Title/btnClose";
		// No guild battle team yet, a guild battle ticket; Bruno's defence at position 28 (the front line).
		(string output, JsonObject account) = GameRun.LobbyWith("{" + MyGuild + @", ""ticket_list"": [ { ""ticket_type"": 19, ""ticket_cnt"": 3, ""ticket_time"": 0 } ],
			""guild_battle_info.user_guild_info"": { ""guild_uid"": 601, ""guild_name"": ""Wolves"" },
			""guild_battle_info.target_guild_info"": { ""guild_uid"": 701, ""guild_name"": ""Bears"", ""master_nick"": ""Bruno"" },
			""guild_battle_enter.user_guild_member_info"": [ { ""user_id"": 1000, ""user_name"": ""Tester"", ""leader_info"": { ""item_id"": 300 }, ""user_hp"": 5, ""user_pos"": 1 } ],
			""guild_battle_enter.target_guild_member_info"": [ { ""user_id"": 3001, ""user_name"": ""Bruno"", ""leader_info"": { ""item_id"": 680 }, ""user_hp"": 5, ""user_pos"": 28 } ],
			""guild_battle_member_combat_info.target_team_list"": { ""guild_battle_hero_list"": [ { ""reader_uid"": 31, ""hero_info"": [ { ""item_uid"": 31, ""item_id"": 680, ""level"": 1, ""is_character"": true } ] } ] },
			""guild_battle_member_combat_start.target_hp"": 5 }",
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Guild", "wait 3", "tap " + Guild + "/RegisterUI/Toggle_Register/toggle_garmunBattle", "wait 2",
			"tap " + Guild + "/RegisterUI/GarmunBattle/GarmunBattleInfo/Btn_BattleStart", "wait 2", "tap " + Map + "/Target_0", "wait 2",
			// The first team is set: the three heroes in its first places (the first back closes the guild's last battle result).
			"tap " + Play + "/MyInfoData/OffenceStat_1/btn_Party", "wait 2",
			"tap " + Party + "/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)#1", "wait 1", "tap " + Party + "/DeckInfo/deckPanel/slot_deck0", "wait 1",
			"tap " + Party + "/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)#2", "wait 1", "tap " + Party + "/DeckInfo/deckPanel/slot_deck1", "wait 1",
			"tap " + Party + "/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)#3", "wait 1", "tap " + Party + "/DeckInfo/deckPanel/slot_deck2", "wait 1",
			Back, "wait 1", Back, "wait 2",
			"tap " + Play + "/btn_play", "wait 60", Show);
		string shown = output.Split(Mark).Last();

		Assert.Equal("[1,2,3,0]", account["TeamInfo"].AsArray().Single(t => (int)t["team_idx"] == 7)["hero_list"].ToJsonString());

		// Fought against Bruno's team and won: the end is sent, the result names the opponent.
		Assert.Contains(noblesse.Request.Command.GUILD_BATTLE_MEMBER_COMBAT_END + " recv success", output);
		Assert.Contains(Hud + "/Timer/StageSub\tlabel: Bruno", shown);
		Assert.Contains(Result + "/Reward/Sprite\tsprite: Dun_Result_Win", shown);
		Assert.Contains(Result + "/Reward/GuildPVPInfo/LabelName\tlabel: Bruno", shown);
		Assert.Contains(Result + "/Reward/GuildPVPInfo/SpriteChar\tsprite: Fedor_01", shown);
		Assert.DoesNotContain("Exception: System.", output);
	}
}
