using System.Text.Json.Nodes;
using Xunit;

namespace Noblesse.Tests;

/// <summary>Jobs 41-50 (social and guild) from the program's start: the lobby menus open the windows, taps
/// and typed text drive them, the server stand-in answers from the account state the test gives it.</summary>
public class SocialTests
{
	const string Friends = "UI Root/Camera_InGame/window(FriendList)(Clone)";
	const string Visit = "UI Root/Camera_InGame/window(visit)(Clone)";
	const string Popup = "UI Root/Camera/LobbyPopupBox/BG_Round_100/Btn_Right";
	const string Toast = "UI Root/Camera/window(CommonBox)/ToastMessagePanel/Message\tlabel: ";

	// An unknown command prints the player's help line: it marks where each screen listing starts.
	const string Show = "mark\nshow", Mark = "commands: show |";

	// The sample account with the test's additions, played into the lobby; the server state after the run.
	static (string output, JsonObject account) Lobby(string accountJson, params string[] script) { return GameRun.LobbyWith(accountJson, script); }

	// A friend (state 1) and a request received (state 2), with the last logins the server reports.
	const string FriendState = @"{ ""friend_list"": [
		{ ""friend_uid"": 2001, ""nick_name"": ""Alpha"", ""lv"": 12, ""last_login"": 3600, ""state"": 1, ""leader_info"": { ""item_id"": 300 } },
		{ ""friend_uid"": 2002, ""nick_name"": ""Beta"", ""lv"": 8, ""last_login"": 60, ""state"": 2, ""leader_info"": { ""item_id"": 670 } } ],
		""find_friend_name.friend_info"": { ""friend_uid"": 2003, ""nick_name"": ""Gamma"", ""lv"": 20, ""last_login"": 120, ""state"": 0, ""leader_info"": { ""item_id"": 680 } },
		""visit_user.user_info"": { ""reader_uid"": 11, ""hero_info"": [ { ""item_uid"": 11, ""item_id"": 300, ""level"": 30 } ] },
		""visit_user.profile"": { ""pvp_win"": 3, ""pvp_lose"": 1, ""wave_info"": { ""wave_stage"": 2 }, ""memo"": ""hello from Alpha"", ""guild_name"": ""Lions"" },
		""friend_ship_fight.target_info"": { ""reader_uid"": 11, ""hero_info"": [ { ""item_uid"": 11, ""item_id"": 300, ""level"": 30 } ] } }";

	[Fact]
	public void FriendsGetAHeartARequestAcceptedAndANameFound()
	{
		(string output, JsonObject account) = Lobby(FriendState,
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Friend", "wait 2", Show, "tap " + Friends + "/btnHelp",
			"tap " + Friends + "/Scroll View/Grid/Item/btn (1)", "wait 1", Show,
			"tap " + Friends + "/btn (2)", "wait 1", "tap " + Friends + "/Scroll View/Grid/Item/btn (1)", "wait 1", "tap " + Popup, "wait 2",
			"tap " + Friends + "/btn (1)", "wait 2", Show,
			"tap " + Friends + "/btn (4)", "wait 2", "type " + Friends + "/Title/InputFind Gamma", "wait 2", Show);
		string[] shows = output.Split(Mark);

		// My list: the friend only; a heart sent to him.
		Assert.Contains(Friends + "/Scroll View/Grid/Item/LabelName\tlabel: Alpha", shows[1]);
		Assert.DoesNotContain("label: Beta", shows[1]);
		// (In the minute after midnight the window refuses hearts, as the server's day turns then.)
		Assert.True(shows[2].Contains(Toast + "1\n") || shows[2].Contains(Toast + LanguageManager.GetText("UiText_946")));
		// Beta's request accepted: the server's list holds two friends, my list shows both, the latest login first.
		Assert.All(account["friend_list"].AsArray(), f => Assert.Equal(1, (int)f["state"]));
		Assert.Contains(Friends + "/Scroll View/Grid/Item/LabelName\tlabel: Beta", shows[3]);
		Assert.Contains(Friends + "/Scroll View/Grid/Item(Clone)/LabelName\tlabel: Alpha", shows[3]);
		Assert.Contains(Friends + "/Title/LabelCnt\tlabel: 2[FFBB00]/50", shows[3]);
		// The name search shows the player found.
		Assert.Contains(Friends + "/Scroll View/Grid/Item/LabelName\tlabel: Gamma", shows[4]);
		Assert.Contains(Friends + "/Title/LabelCnt\tlabel: 1[FFBB00]/20", shows[4]);
		Assert.Equal("Tester", (string)account["nickname"]);	// a search keeps nothing
		Assert.Contains("GLink: article 173", output);	// the help button's page
	}

	[Fact]
	public void SentRequestIsListedAndCancelled()
	{
		// The one request the player has sent, to Delta, as the server lists it.
		(string output, JsonObject account) = Lobby(@"{ ""friend_list"": [ { ""friend_uid"": 2004, ""nick_name"": ""Delta"", ""lv"": 5, ""last_login"": 60, ""state"": 0, ""leader_info"": { ""item_id"": 680 } } ] }",
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Friend", "wait 2", "tap " + Friends + "/btn (3)", "wait 2", Show,
			"tap " + Friends + "/Scroll View/Grid/Item/btn (1)", "wait 2", Show);
		string[] shows = output.Split(Mark);

		Assert.Contains(Friends + "/Title/Title\tlabel: " + LanguageManager.GetText("00160"), shows[1]);
		Assert.Contains(Friends + "/Scroll View/Grid/Item/LabelName\tlabel: Delta", shows[1]);
		// Cancelled: gone from the tab and from the server's list.
		Assert.DoesNotContain("label: Delta", shows[2]);
		Assert.Empty(account["friend_list"].AsArray());
	}

	[Fact]
	public void VisitShowsTheFriendsProfileAndStartsAFriendlyBattle()
	{
		(string output, _) = Lobby(FriendState,
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Friend", "wait 2",
			"tap " + Friends + "/Scroll View/Grid/Item/btn (3)", "wait 2", "tap " + Visit + "/Btn_Profile", "wait 2", Show,
			"tap UI Root/Camera_InGame/window(profile)(Clone)/btnClose", "wait 1", "tap " + Visit + "/Btn_FriendBattle", "wait 3", Show);
		string[] shows = output.Split(Mark);

		string profile = "UI Root/Camera_InGame/window(profile)(Clone)/";
		Assert.Contains(profile + "AccountInfoUI/bg_nick_garmun/lb_nick_garmun\tlabel: Lions / Alpha", shows[1]);
		Assert.Contains(profile + "AccountLevelUI/Text_Level\tlabel: Lv12", shows[1]);
		Assert.Contains(profile + "IntroduceUI/Text\tlabel: hello from Alpha", shows[1]);
		// The battle's reply loads the arena against Alpha, the lobby gone.
		Assert.Contains("UI Root/Camera/Panel_Base/CommonUI/Timer/StageSub\tlabel: Alpha", shows.Last());
		Assert.DoesNotContain(Visit, shows.Last());
	}

	[Fact]
	public void ProfileMemoAndNicknameChange()
	{
		const string Profile = "UI Root/Camera_InGame/window(profile)(Clone)", Box = "UI Root/Camera/LobbyPopupBox/Widget/Widget_Type7";
		(string output, JsonObject account) = Lobby(@"{ ""change_nick_name.use_cash"": 1000 }",
			"tap UI Root/Camera/TopArea/TOP_Profile", "wait 2", "tap " + Profile + "/IntroduceUI/Btn_Change",
			"type " + Profile + "/IntroduceUI/Introduce_Mod/Input Nice to meet you", "tap " + Profile + "/IntroduceUI/Introduce_Mod/Btn_Ok", "wait 1",
			"tap " + Profile + "/AccountInfoUI/Btn_Change", "wait 1", "type " + Box + "/InputField Tester", "tap " + Box + "/Btn_OverLap", "wait 1", Show,
			"type " + Box + "/InputField Mina", "tap " + Box + "/Btn_OverLap", "wait 1", "tap " + Popup, "wait 2", Show);
		string[] shows = output.Split(Mark);

		// The name in use is refused at the check; the free one is taken and its price paid.
		Assert.Contains(Toast + LanguageManager.GetText("UiText_635"), shows[1]);
		Assert.Contains(Profile + "/IntroduceUI/Text\tlabel: Nice to meet you", shows[2]);
		Assert.Contains(Profile + "/AccountInfoUI/bg_nick_garmun/lb_nick_garmun\tlabel: " + LanguageManager.GetText("UiText_871") + " / Mina", shows[2]);
		Assert.Contains("UI Root/Camera/TopArea/TOP_Cash/Text\tlabel: 0", shows[2]);
		Assert.Equal("Nice to meet you", (string)account["memo"]);
		Assert.Equal("Mina", (string)account["nickname"]);
	}

	[Fact]
	public void ProfileMemoStaysWhenTheProfileOpensAgain()
	{
		const string Profile = "UI Root/Camera_InGame/window(profile)(Clone)";
		(string output, _) = Lobby("{}",
			"tap UI Root/Camera/TopArea/TOP_Profile", "wait 2", "tap " + Profile + "/IntroduceUI/Btn_Change",
			"type " + Profile + "/IntroduceUI/Introduce_Mod/Input Nice to meet you", "tap " + Profile + "/IntroduceUI/Introduce_Mod/Btn_Ok", "wait 1",
			"tap UI Root/Camera/TopArea/TOP_Title/btnClose", "wait 2", "tap UI Root/Camera/TopArea/TOP_Profile", "wait 2", Show);

		// The changed memo, not the one the profile was loaded with.
		Assert.Contains(Profile + "/IntroduceUI/Text\tlabel: Nice to meet you", output.Split(Mark)[1]);
	}

	[Fact]
	public void HallOfFameListsByRankAndShowsTheTappedEntry()
	{
		const string Hof = "UI Root/Camera_InGame/Window(HallOfFame)(Clone)";
		(string output, _) = Lobby(@"{ ""hall_of_fame.hall_of_fame_info"": [
			{ ""user_id"": 2002, ""user_level"": 30, ""nick_name"": ""Beta"", ""leader_info"": { ""item_id"": 670 }, ""season_score"": 2500, ""season_rank"": 2 },
			{ ""user_id"": 2001, ""user_level"": 40, ""nick_name"": ""Alpha"", ""leader_info"": { ""item_id"": 300 }, ""season_score"": 3000, ""season_rank"": 1, ""consecutive_week"": 2 } ] }",
			"tap UI Root/Camera_InGame/UnderArea/HallOfFame", "wait 2", Show, "tap " + Hof + "/ScrollView/Grid/Slot(Clone)", Show);
		string[] shows = output.Split(Mark);

		// The first in rank heads the list and is shown; its third week running and its league (score 3000).
		Assert.Contains(Hof + "/ScrollView/Grid/Slot/LabelName\tlabel: Alpha", shows[1]);
		Assert.Contains(Hof + "/ScrollView/Grid/Slot(Clone)/LabelName\tlabel: Beta", shows[1]);
		Assert.Contains(Hof + "/CharInfo/LabelName\tlabel: [FFAE00FF]Lv. 40[-] Alpha", shows[1]);
		Assert.Contains(Hof + "/CharInfo/LabelSteak\tlabel: 3 1", shows[1]);
		Assert.Contains(Hof + "/CharInfo/LabelRank\tlabel: Noblesse", shows[1]);
		Assert.Contains(Hof + "/CharInfo/LabelName\tlabel: [FFAE00FF]Lv. 30[-] Beta", shows[2]);
		Assert.DoesNotContain(Hof + "/CharInfo/LabelSteak", shows[2]);
	}

	const string Guild = "UI Root/Camera_InGame/window(garmun)(Clone)";

	// Two guilds to join that take a member only on approval (the sample's guilds take one at once), the one a name search finds.
	const string GuildState = @"{ ""guild_join.join_flag"": false,
		""guild_list.guild_info"": [
			{ ""guild_uid"": 501, ""guild_name"": ""Lions"", ""symbol_id"": 2, ""mark_id"": 3, ""member_cnt"": 12, ""join_option"": 2, ""exp"": 150, ""master_nick"": ""Leo"" },
			{ ""guild_uid"": 502, ""guild_name"": ""Tigers"", ""symbol_id"": 1, ""mark_id"": 1, ""member_cnt"": 5, ""join_option"": 1, ""exp"": 50, ""master_nick"": ""Tia"" } ],
		""find_guild_info.guild_info"": { ""guild_uid"": 502, ""guild_name"": ""Tigers"", ""join_option"": 1, ""master_nick"": ""Tia"" } }";

	[Fact]
	public void GuildJoinRequestCancelSearchAndCreate()
	{
		const string Search = Guild + "/NonRegisterUI/RegisterTab", Row = Search + "/ScrollView/Grid/GarmunChild(Clone)", Create = Guild + "/NonRegisterUI/CreateGarmunTab";
		(string output, JsonObject account) = Lobby(GuildState,
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Guild", "wait 2", Show,
			"tap " + Row + "/Btn_Register", "wait 1", "tap " + Popup, "wait 2", Show,
			"tap " + Row + "/Btn_Register", "wait 3",
			"tap " + Search + "/Btn_GarmunSearch", "type " + Search + "/SearchGarmun/InputGarmunName Tigers", "tap " + Search + "/SearchGarmun/Btn_ok", "wait 2", Show,
			"tap " + Guild + "/NonRegisterUI/Toggle_NonRegister/toggle_create", "wait 1", "tap " + Create + "/btnHelp", "tap " + Create + "/Btn_GarmunName",
			"type " + Create + "/OverLapCheck/InputGarmunName Wolves", "tap " + Create + "/OverLapCheck/Btn_overLap", "wait 1", "tap " + Create + "/OverLapCheck/Btn_ok",
			"type " + Create + "/InputIntroduce Howl together", "tap " + Create + "/Btn_Create", "wait 1", "tap " + Popup, "wait 4", Show,
			"tap " + Guild + "/RegisterUI/Toggle_Register/toggle_ranking", "wait 2", Show);
		string[] shows = output.Split(Mark);

		// The guilds listed, the one that asks for approval (Lions) first.
		Assert.Contains(Row + "/GarmunInfo/GarmunName\tlabel: Lions", shows[1]);
		Assert.Contains(Row + "/GarmunInfo/GarmunName\tlabel: Tigers", shows[1]);
		// Applied: Lions' button now withdraws the application.
		Assert.Contains(Row + "/Btn_Register/Label\tlabel: " + LanguageManager.GetText("UiText_429"), shows[2]);
		Assert.Contains(Row + "/lb_isRegister", shows[2]);
		// Withdrawn, then the name search shows Tigers alone.
		Assert.Contains(Row + "/GarmunInfo/GarmunName\tlabel: Tigers", shows[3]);
		Assert.DoesNotContain("label: Lions", shows[3]);
		Assert.DoesNotContain("label: " + LanguageManager.GetText("UiText_429"), shows[3]);
		// The new guild's page: its name, introduction, the player as master; the price paid.
		string info = Guild + "/RegisterUI/GarmunInfo/";
		Assert.Contains(info + "BG_GarmunName/GarmunName\tlabel: Wolves", shows[4]);
		Assert.Contains(info + "IntroduceBorder/IntroduceBox/Label\tlabel: Howl together", shows[4]);
		Assert.Contains(info + "BG_GarmunMaster/value\tlabel: Tester", shows[4]);
		Assert.Contains("UI Root/Camera/TopArea/TOP_Goods/Text\tlabel: 100,000", shows[4]);
		Assert.Contains(Guild + "/RegisterUI/GarmunRanking/GarmunRankChild/lb_garmunName\tlabel: Wolves", shows[5]);
		Assert.Contains("lb_garmunName\tlabel: Lions", shows[5]);
		Assert.Equal("Wolves", (string)account["guild_name"]);
		Assert.Equal("Howl together", (string)account["guild_info.msg"]);
		Assert.Equal(1, (int)account["guild_grade"]);
		Assert.True((int)account["guild_uid"] > 0);
		// The roster holds its maker as master.
		Assert.Equal("Tester:1", string.Join(" ", account["get_guild_member.guild_member"].AsArray().Select(m => m["member_nick"] + ":" + m["grade"])));
		Assert.Contains("GLink: article 161", output);	// the creation's help page
	}

	[Fact]
	public void GuildMasterRunsHisGuild()
	{
		const string Reg = Guild + "/RegisterUI", Info = Reg + "/GarmunInfo", Manager = Reg + "/GarmunManager", Member = Manager + "/ScrollView/Grid/GarmunMember(Manager)(Clone)";
		// The master of Wolves (three members: him, Alpha, Beta waiting for approval); today's attendance
		// count, a news entry; rubies for the renaming.
		(string output, JsonObject account) = Lobby(@"{ ""guild_uid"": 601, ""guild_grade"": 1, ""guild_name"": ""Wolves"", ""symbol_id"": 2, ""mark_id"": 3,
			""join_option"": 2, ""guild_info.msg"": ""Howl together"", ""guild_info.notify"": """", ""member_cnt"": 3, ""guild_attend.attend_cnt"": 1,
			""guild_news_list.news_list"": [ { ""date"": 20240315, ""news_type"": 1, ""nick_name"": ""Alpha"" } ],
			""get_guild_member.guild_member"": [
				{ ""member_uid"": 1000, ""member_nick"": ""Tester"", ""grade"": 1, ""level"": 10, ""msg"": """", ""point"": 120, ""leader_info"": { ""item_id"": 300 } },
				{ ""member_uid"": 2001, ""member_nick"": ""Alpha"", ""grade"": 4, ""level"": 12, ""msg"": ""hi"", ""last_login"": 3600, ""point"": 40, ""leader_info"": { ""item_id"": 670 } },
				{ ""member_uid"": 2002, ""member_nick"": ""Beta"", ""grade"": 10, ""level"": 8, ""msg"": ""let me in"", ""last_login"": 60, ""leader_info"": { ""item_id"": 680 } } ] }",
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Guild", "wait 3", "tap " + Info + "/btnHelp", "tap " + Info + "/GarmunAttend/Btn_Attending", "wait 1",
			"type " + Info + "/NoticeBorder/Input_Notice Raid at nine", "type " + Info + "/IntroduceBorder/Input_Introduce Hunt by night", "wait 1",
			"tap " + Info + "/Btn_GarmunLog", "wait 1", "tap " + Info + "/GarmunAttend/Btn_AttendReward", "wait 1", Show, "tap " + Reg + "/Toggle_Register/toggle_member", "wait 2",
			"type " + Reg + "/GarmunMember/ScrollView/Grid/GarmunMember(Clone)/Introduce Lone wolf", "wait 1",
			// The members latest seen first (Alpha), Alpha made elite, then sent away.
			"tap " + Reg + "/Toggle_Register/toggle_manager", "wait 2", "tap " + Manager + "/Btn_SortTime", "tap " + Member + "/btn_gradeChange", "wait 1",
			"tap " + Manager + "/ChangeGrade/ChangeTarget/btn_2", "tap " + Manager + "/ChangeGrade/BG_Round_100/btn_ok", "wait 2", Show,
			"tap " + Member + "/btn_garmunout", "wait 1", "tap " + Popup, "wait 2", Show,
			"tap " + Manager + "/GarmunInfo/Btn_GarmunNameEdit", "type " + Manager + "/ChangeBox/GarmunNameChange/InputGarmunName Wolfpack",
			"tap " + Manager + "/ChangeBox/GarmunNameChange/Btn_overLap", "wait 1", "tap " + Manager + "/ChangeBox/BG_Round_100/Btn_Right", "wait 2", Show,
			"tap " + Reg + "/Toggle_Register/toggle_approve", "wait 2", Show, "tap " + Reg + "/GarmunApprove/ScrollView/Grid/StandByMember(Clone)/Btn_Approve", "wait 2", Show,
			// Beta made master; the info page, loaded again, names him.
			"tap " + Reg + "/Toggle_Register/toggle_manager", "wait 2", "tap " + Member + "/btn_gradeChange", "wait 1", "tap " + Manager + "/ChangeGrade/ChangeTarget/btn_0",
			"tap " + Manager + "/ChangeGrade/BG_Round_100/btn_ok", "wait 1", "tap " + Popup, "wait 2", "tap " + Reg + "/Toggle_Register/toggle_info", "wait 2", Show);
		string[] shows = output.Split(Mark);

		Assert.Contains(Info + "/GarmunAttend/curValue\tlabel: 1 / 3", shows[1]);
		Assert.DoesNotContain(Info + "/GarmunAttend/Btn_Attending/check", shows[1]);
		Assert.Contains(Info + "/NoticeBorder/NoticeBox/Label\tlabel: Raid at nine", shows[1]);
		Assert.Contains(Info + "/GarmunLog/ScrollView/Grid/LogMsg/LogMsg\tlabel: Alpha " + LanguageManager.GetText("LogType.1"), shows[1]);
		Assert.Contains(Info + "/AttendRewardList/grid/1/lb_gold\tlabel: 2,000", shows[1]);
		Assert.Contains(Member + "/lb_nickname\tlabel: Alpha", shows[2]);
		Assert.Contains(Member + "/sp_garmunGradeMark\tsprite: GuildGrade_3", shows[2]);
		Assert.DoesNotContain("label: Alpha", shows[3]);
		Assert.Contains(Member + "/lb_nickname\tlabel: Tester", shows[3]);
		Assert.Contains(Manager + "/GarmunInfo/lb_garmunName\tlabel: Wolfpack", shows[4]);
		Assert.Contains("UI Root/Camera/TopArea/TOP_Cash/Text\tlabel: 0", shows[4]);
		Assert.Contains(Reg + "/GarmunApprove/ScrollView/Grid/StandByMember(Clone)/NickName\tlabel: Beta", shows[5]);
		Assert.DoesNotContain("StandByMember(Clone)/NickName", shows[6]);
		Assert.Equal("Wolfpack", (string)account["guild_name"]);
		Assert.Equal("Raid at nine", (string)account["guild_info.notify"]);
		Assert.Equal("Hunt by night", (string)account["guild_info.msg"]);
		Assert.Contains(Info + "/BG_GarmunMaster/value\tlabel: Beta", shows[7]);
		// The roster keeps the kick, the approval, the new master and the player's introduction.
		Assert.Equal("Tester:2:Lone wolf Beta:1:let me in", string.Join(" ", account["get_guild_member.guild_member"].AsArray().Select(m => m["member_nick"] + ":" + m["grade"] + ":" + m["msg"])));
		Assert.Contains("GLink: article 161", output);	// the guild page's help page
	}

	[Fact]
	public void GuildNameEditedAfterItsCheckIsNotSent()
	{
		const string Manager = Guild + "/RegisterUI/GarmunManager", Box = Manager + "/ChangeBox/GarmunNameChange";
		// Wolfpack passes the duplicate check, then the input is changed to a name never checked.
		(string output, JsonObject account) = Lobby("{" + MyGuild + "}",
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Guild", "wait 3", "tap " + Guild + "/RegisterUI/Toggle_Register/toggle_manager", "wait 2",
			"tap " + Manager + "/GarmunInfo/Btn_GarmunNameEdit", "type " + Box + "/InputGarmunName Wolfpack", "tap " + Box + "/Btn_overLap", "wait 1",
			"type " + Box + "/InputGarmunName Wolfden", "tap " + Manager + "/ChangeBox/BG_Round_100/Btn_Right", Show);

		// The change asks for a new check; no name change is sent and no rubies are spent.
		Assert.Contains(Toast + LanguageManager.GetText("UiText_397"), output);
		Assert.Contains(Manager + "/GarmunInfo/lb_garmunName\tlabel: Wolves", output);
		Assert.Contains("UI Root/Camera/TopArea/TOP_Cash/Text\tlabel: 1,000", output);
		Assert.Equal("Wolves", (string)account["guild_name"]);
	}

	// The master of Wolves (state of the guild test above, shortened).
	const string MyGuild = @"""guild_uid"": 601, ""guild_grade"": 1, ""guild_name"": ""Wolves"", ""symbol_id"": 2, ""mark_id"": 3, ""member_cnt"": 2,
		""get_guild_member.guild_member"": [
			{ ""member_uid"": 1000, ""member_nick"": ""Tester"", ""grade"": 1, ""level"": 10, ""msg"": """", ""leader_info"": { ""item_id"": 300 } },
			{ ""member_uid"": 2001, ""member_nick"": ""Alpha"", ""grade"": 4, ""level"": 12, ""msg"": """", ""leader_info"": { ""item_id"": 670 } } ]";

	[Fact]
	public void GradeChangeWithNoGradePickedChangesNothing()
	{
		const string Manager = Guild + "/RegisterUI/GarmunManager", Member = Manager + "/ScrollView/Grid/GarmunMember(Manager)(Clone)";
		// The master opens Alpha's grade change and presses OK before picking a grade.
		(string output, JsonObject account) = Lobby("{" + MyGuild + " }",
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Guild", "wait 3", "tap " + Guild + "/RegisterUI/Toggle_Register/toggle_manager", "wait 2",
			"tap " + Manager + "/Btn_SortTime", "tap " + Member + "/btn_gradeChange", "wait 1", "tap " + Manager + "/ChangeGrade/BG_Round_100/btn_ok", "wait 2", Show);
		string[] shows = output.Split(Mark);

		// Alpha stays a normal member, on the screen and on the server.
		Assert.Contains(Member + "/lb_nickname\tlabel: Alpha", shows[1]);
		Assert.Contains(Member + "/sp_garmunGradeMark\tsprite: GuildGrade_4", shows[1]);
		Assert.Equal("Tester:1 Alpha:4", string.Join(" ", account["get_guild_member.guild_member"].AsArray().Select(m => m["member_nick"] + ":" + m["grade"])));
	}

	[Fact]
	public void GuildBattleRecordsRankMapAndTarget()
	{
		const string Battle = Guild + "/RegisterUI/GarmunBattle", MapWindow = "UI Root/Camera_InGame/window(battleMap)(Clone)", Map = MapWindow + "/ScrollView/BattleMap/Obj_Rotation";
		const string Back = "tap UI Root/Camera/TopArea/TOP_Title/btnClose";
		// Today's opponent Bears, both guilds' members on the map, Bruno's defence, the season ranking and a past battle.
		(string output, _) = Lobby("{" + MyGuild + @",
			""guild_battle_info.user_guild_info"": { ""guild_uid"": 601, ""guild_name"": ""Wolves"", ""guild_win"": 3, ""guild_lose"": 1, ""guild_rank"": 5, ""guild_daily_point"": 30 },
			""guild_battle_info.target_guild_info"": { ""guild_uid"": 701, ""guild_name"": ""Bears"", ""master_nick"": ""Bruno"", ""mark_id"": 1, ""symbol_id"": 4, ""guild_rank"": 8, ""guild_daily_point"": 10 },
			""guild_battle_enter.user_guild_member_info"": [ { ""user_id"": 1000, ""user_name"": ""Tester"", ""leader_info"": { ""item_id"": 300 }, ""user_hp"": 5, ""user_pos"": 1 } ],
			""guild_battle_enter.target_guild_member_info"": [ { ""user_id"": 3001, ""user_name"": ""Bruno"", ""leader_info"": { ""item_id"": 680 }, ""user_hp"": 5, ""user_pos"": 1 },
				{ ""user_id"": 3002, ""user_name"": ""Bella"", ""leader_info"": { ""item_id"": 300 }, ""user_hp"": 3, ""user_pos"": 2 } ],
			""guild_battle_member_combat_info.target_team_list"": { ""guild_battle_hero_list"": [ { ""reader_uid"": 31, ""hero_info"": [ { ""item_uid"": 31, ""item_id"": 680, ""level"": 20, ""is_character"": true } ] } ] },
			""guild_battle_rank.guild_list"": [ { ""guild_uid"": 701, ""guild_name"": ""Bears"", ""rank"": 1, ""exp"": 150 }, { ""guild_uid"": 601, ""guild_name"": ""Wolves"", ""rank"": 2, ""exp"": 50 } ],
			""guild_battle_log.battle_log"": [ { ""guild_point"": 30, ""target_guild_uid"": 701, ""target_guild_name"": ""Bears"", ""target_point"": 10, ""win_status"": 1 } ] }",
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Guild", "wait 3", "tap " + Guild + "/RegisterUI/Toggle_Register/toggle_garmunBattle", "wait 2",
			"tap " + Battle + "/GarmunBattleInfo/Btn_Reward", "wait 1", Show, "tap " + Battle + "/GarmunBattleInfo/RewardInfo/btnClose", "tap " + Battle + "/GarmunBattleInfo/Btn_Help",
			// The positions' map and its help page; back from its position panel, then from the map.
			"tap " + Battle + "/GarmunBattleInfo/Btn_BattlePosition", "wait 2", "tap " + MapWindow + "/UnderMenu/trBattlePosition/sp_back/btn_help", Back, "wait 1", Back, "wait 1",
			"tap " + Battle + "/Toggles/toggle_3", "wait 2", Show, "tap " + Battle + "/Toggles/toggle_4", "wait 2", Show,
			"tap " + Battle + "/Toggles/toggle_1", "wait 2", "tap " + Battle + "/GarmunBattleInfo/Btn_BattleStart", "wait 2", Show,
			"tap " + Map + "/Target_0", "wait 2", Show);
		string[] shows = output.Split(Mark);

		// Today's score share: 30 of 40 points.
		Assert.Contains(Battle + "/GarmunBattleInfo/EnemyGarmun/lb_name\tlabel: Bears", shows[1]);
		Assert.Contains(Battle + "/GarmunBattleInfo/MyGarmun/lb_name\tlabel: Wolves", shows[1]);
		Assert.Contains(Battle + "/GarmunBattleInfo/Slider/My_Slider/Label\tlabel: 75%", shows[1]);
		Assert.Contains(Battle + "/GarmunBattleInfo/RewardInfo/SeasonReward/Grid/item_1/LabelRank\tlabel: 2 ~ 10", shows[1]);
		Assert.Contains(Battle + "/GarmunBattleRank/ScrollView/grid/child/lb_garmunName\tlabel: Bears", shows[2]);
		Assert.Contains(Battle + "/GarmunBattleRank/ScrollView/grid/child(Clone)/lb_garmunName\tlabel: Wolves", shows[2]);
		Assert.Contains(Battle + "/GarmunBattleRecord/ScrollView/grid/child/lb_enemyName\tlabel: Bears", shows[3]);
		Assert.Contains(Battle + "/GarmunBattleRecord/ScrollView/grid/child/sp_result\tsprite: Logo_Victory", shows[3]);
		Assert.Contains(Map + "/Target_0/sp_nameBox/lb_name\tlabel: Brun...", shows[4]);
		Assert.Contains(Map + "/Target_1/sp_nameBox/lb_name\tlabel: Bell...", shows[4]);
		const string Play = "UI Root/Camera_InGame/window(garmunBattlePlay)(Clone)";
		Assert.Contains(Play + "/EnemyData/lb_name\tlabel: Bruno", shows[5]);
		Assert.Contains(Play + "/EnemyData/DefenseDeck_1/slot0/Slot(Clone)/Slot_Character/level\tlabel: [FFFFFF]Lv.20[-]", shows[5]);
		Assert.Equal(3, output.Split("GLink: article 163").Length);	// the battle's and the map's help page
	}

	[Fact]
	public void GuildRaidMercenaryTeamAndStart()
	{
		const string Raid = Guild + "/RegisterUI/GarmunRaid", Ready = "UI Root/Camera_InGame/window(garmunRaid)(Clone)";
		const string Hero = Ready + "/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)";
		const string Lent = Ready + "/CharInvenScrollUI(Clone)/ScrollView_Mercenary/Grid/child";
		// The guild has dealt a quarter of the boss's hit points this week; Fedor's group was used this
		// week; Alpha lends Wooikhan, Beta Hansinwoo (listed first). The boss's phase is the day's: Monday and
		// Tuesday the first, Wednesday and Thursday the second, else the third.
		Func<int> phase = () => DateTime.Now.DayOfWeek switch { DayOfWeek.Monday or DayOfWeek.Tuesday => 1, DayOfWeek.Wednesday or DayOfWeek.Thursday => 2, _ => 3 };
		int startPhase = phase();
		(string output, JsonObject account) = Lobby("{" + MyGuild + @", ""guild_raid_info.guild_damage"": 250000, ""guild_raid_info.guild_raid_rank"": 2,
			""guild_raid_rank.guild_list"": [ { ""guild_uid"": 701, ""guild_name"": ""Bears"", ""rank"": 1, ""total_damage"": 500000 } ], ""guild_raid_info.use_hero_gruop"": [ 680 ],
			""guild_member_raid_info.raid_member_list"": [ { ""member_uid"": 2001, ""nick_name"": ""Alpha"", ""level"": 12, ""raid_team"": { }, ""raid_hero"": { ""item_uid"": 21, ""item_id"": 670, ""is_character"": true } },
				{ ""member_uid"": 2002, ""nick_name"": ""Beta"", ""level"": 8, ""raid_team"": { }, ""raid_hero"": { ""item_uid"": 22, ""item_id"": 300, ""is_character"": true } } ],
			""guild_raid_start.hero_uids"": [], ""guild_raid_start.help_member_uids"": [], ""guild_raid_start.add_group_id"": [] }",
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Guild", "wait 3", "tap " + Guild + "/RegisterUI/Toggle_Register/toggle_raid", "wait 2", Show, "tap " + Raid + "/RaidBackground/IC_Help",
			"tap " + Raid + "/RaidBackground/Btn_RaidRank", "wait 2", Show, "tap " + Raid + "/RaidRewardInfo/toggle_reward", "wait 1", Show,
			"tap " + Raid + "/RaidRewardInfo/RewardInfo/btnTab (2)", "wait 1", Show, "tap " + Raid + "/RaidRewardInfo/btnClose", "wait 1",
			// A hero lent as the guild's mercenary, its reward taken, the raid tab again and another hero lent; back,
			// then the raid team (Fedor and Beta's Hansinwoo refused) and its start.
			"tap " + Raid + "/RaidCharInfo/Btn_RaidChar", "wait 2", "tap " + Hero, "wait 1", "tap " + Ready + "/RaidMercenary/Btn_Mercenary", "wait 1", Show,
			"tap " + Ready + "/RaidMercenary/Btn_AcceptReward", "wait 1", "tap UI Root/Camera/TopArea/TOP_Title/btnClose", "wait 2", Show,
			"tap " + Raid + "/RaidCharInfo/Btn_RaidChar", "wait 2", "tap " + Hero + "#2", "wait 1", "tap " + Ready + "/RaidMercenary/Btn_Mercenary", "wait 1",
			"tap UI Root/Camera/TopArea/TOP_Title/btnClose", "wait 2", "tap " + Raid + "/Btn_MoveRaid", "wait 2", "tap " + Hero, "wait 1", "tap " + Hero + "#3", "wait 1",
			"tap " + Ready + "/RaidReady/Btn_Mercenary", "wait 1", "tap " + Lent, "wait 1", "tap " + Lent + "(Clone)", "wait 1", Show,
			"tap " + Ready + "/RaidReady/Btn_Start", "wait 3", Show);
		string[] shows = output.Split(Mark);

		// (A run over midnight may show the phase of the day it started or of the next.)
		Assert.True(shows[1].Contains(Raid + "/RaidBackground/" + startPhase + "Phase/Slider/Label\tlabel: 75%") || shows[1].Contains(Raid + "/RaidBackground/" + phase() + "Phase/Slider/Label\tlabel: 75%"));
		// The raid ranking opens on its first tab, the ranks (not the rewards).
		Assert.Contains(Raid + "/RaidRewardInfo/RankInfo/btnTab (1)\tbutton", shows[2]);
		Assert.DoesNotContain(Raid + "/RaidRewardInfo/RewardInfo/", shows[2]);
		// Its reward tab: the damage rewards, then the rank rewards.
		Assert.Contains(Raid + "/RaidRewardInfo/RewardInfo/ScoreReward/Grid/item_2/LabelReward\tlabel: 300", shows[3]);
		Assert.Contains(Raid + "/RaidRewardInfo/RewardInfo/RankReward/Grid/item_1/LabelReward\tlabel: 300", shows[4]);
		Assert.DoesNotContain("ScoreReward/Grid", shows[4]);
		Assert.Contains(Ready + "/RaidMercenary/Background/BG_MercenaryName/Label\tlabel: Hansinwoo", shows[5]);
		Assert.Contains(Toast + LanguageManager.GetText("UiText_479"), shows[5]);
		Assert.Contains(Raid + "/RaidCharInfo/Slot(Clone)/Icon\tsprite: \n", shows[6]);	// the reward ended the lending
		Assert.Equal(670, (int)account["guild_raid_info.raid_hero"]["item_id"]);	// the next GUILD_RAID_HERO_ADD, for the next raid tab
		Assert.Contains(Ready + "/RaidReady/DeckSlot/1/Slot(Clone)/Icon\tsprite: Hansinwoo_01", shows[7]);
		Assert.Contains(Ready + "/RaidReady/DeckSlot/2/Slot(Clone)/Icon\tsprite: Wooikhan_01", shows[7]);
		Assert.Contains(Ready + "/RaidReady/DeckSlot/3/Slot(Clone)/Icon\tsprite: \n", shows[7]);
		Assert.Equal(2, output.Split("text : " + LanguageManager.GetText("ToastMsg.0020")).Length - 1);
		// GUILD_RAID_START: the own hero, the lender, the groups used.
		Assert.Equal("[1] [2001] [300,670]", account["guild_raid_start.hero_uids"].ToJsonString() + " " + account["guild_raid_start.help_member_uids"].ToJsonString() + " " + account["guild_raid_start.add_group_id"].ToJsonString());
		// The start's reply loads the raid, the lobby gone.
		Assert.Contains("UI Root/Camera/Panel_Base/CommonUI/Timer/StageMain\tlabel: Guild raid", shows[8]);
		Assert.DoesNotContain(Ready, shows[8]);
		Assert.Contains("GLink: article 162", output);	// the raid's help page
	}
}
