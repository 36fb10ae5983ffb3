using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Noblesse.Tests;
using Xunit;

// Jobs 9-13 from the lobby: the account tab's link, find-account and withdrawal; the window stack, the top
// menu and the lobby timers; the left menu's links; the loading screen of the scene switch; the settings.
public class LobbyTests
{
	const string Setting = "UI Root/Camera_InGame/window(setting)(Clone)";
	const string Popup = "NativeManager/UI_Root(NativePopup)/Camera/Popup";

	// A data folder holding the sample account's server state (changed by account) and its SDK member signed in.
	static string NewLobby(Action<JsonObject> account = null)
	{
		string dir = GameRun.NewDataDir();
		JsonNode state = JsonNode.Parse(File.ReadAllText(Path.Combine(GameRun.Root, "stubs", "Servers", "state-lobby.json")));
		account?.Invoke(state["accounts"][0].AsObject());
		File.WriteAllText(Path.Combine(dir, "server-state.json"), state.ToJsonString());
		GameRun.SignInLobbyMember(dir);
		return dir;
	}

	static string Lobby(string dir, params string[] script)
	{
		return GameRun.Play(dir, "server-state.json", GameRun.ToLogin.Concat(new[] { "tap Login/SdkLoginPanel/Button", "wait 8" }).Concat(script).ToArray());
	}

	static JsonNode Json(string dir, string file) { return JsonNode.Parse(File.ReadAllText(Path.Combine(dir, file))); }

	// The screens that show printed: its lines (path TAB text) come sorted, so a line sorting before the one
	// above it starts the next screen.
	static string[] Shows(string output)
	{
		var shows = new List<string>();
		string last = null;
		foreach (string line in output.Split('\n').Where(l => l.Contains('\t')))
		{
			string path = line.Substring(0, line.IndexOf('\t'));	// rows of a list share a path
			if (last == null || string.CompareOrdinal(path, last) < 0)
				shows.Add("");
			shows[shows.Count - 1] += line + "\n";
			last = path;
		}
		return shows.ToArray();
	}

	[Fact]
	public void GuestLinksToAGoogleAccountWithItsOwnSaveThenWithdrawsIt()
	{
		// The Google account already has a member and a save of its own.
		string dir = NewLobby();
		JsonObject state = Json(dir, "server-state.json").AsObject();
		JsonObject other = state["accounts"][0].DeepClone().AsObject();
		other["user_token"] = "1000000002";
		other["nickname"] = "Other";
		other["level"] = 20;
		other["money"] = 300;
		state["accounts"].AsArray().Add(other);
		File.WriteAllText(Path.Combine(dir, "server-state.json"), state.ToJsonString());
		File.WriteAllText(Path.Combine(dir, "PmangPlus.json"), "{ \"member\": \"1000000001\", \"guest\": \"1000000001\", \"reg.1000000001\": \"guest\", \"sns.google\": \"1000000002\", \"reg.1000000002\": \"google\" }");

		string output = Lobby(dir, "tap UI Root/Camera/TopArea/TOP_Setting", "wait 1", "tap " + Setting + "/TabBtnGroup/Btn_Account", "wait 1", "show",
			"tap " + Setting + "/AccountPanel/Btn_google", "wait 3", "show",
			"tap " + Setting + "/LinkAccountPopup/DefaultWidget/group (2)/SpriteBG", "tap " + Setting + "/LinkAccountPopup/DefaultWidget/BtnOK", "wait 3", "show",
			"tap " + Popup + "/Button1");
		string[] shows = Shows(output);

		// A guest may link but not withdraw; the Google sign-in finds the other save (FIND_ACCOUNT_INFO) and
		// both are offered; the Google one is kept (no ACCOUNT_LINK needed), then the game asks for a restart.
		Assert.Contains("AccountPanel/spCurType\tsprite: login_icon_guest", shows[0]);
		Assert.DoesNotContain("AccountPanel/Btn_withdraw", shows[0]);
		Assert.Contains("group (1)/LabelGold\tlabel: 400,000", shows[1]);
		Assert.Contains("group (2)/LabelGold\tlabel: 300", shows[1]);
		Assert.Contains("group (2)/LabelName\tlabel: LV. 20", shows[1]);
		Assert.Contains(Popup + "/Message\tlabel: " + LanguageManager.GetText("UiText_758"), shows[2]);
		Assert.Contains("AccountPanel/spCurType\tsprite: login_icon_google", shows[2]);
		Assert.Equal("1000000002", (string)Json(dir, "PmangPlus.json")["member"]);

		// Restarted, the Google member plays the other save and withdraws it (WITH_DRAW_USER), which logs out.
		output = Lobby(dir, "show", "tap UI Root/Camera/TopArea/TOP_Setting", "wait 1", "tap " + Setting + "/TabBtnGroup/Btn_Account", "wait 1",
			"tap " + Setting + "/AccountPanel/Btn_withdraw", "wait 1", "tap UI Root/Camera/LobbyPopupBox/BG_Round_100/Btn_Right", "wait 3", "show");

		Assert.Contains("TOP_Profile/nickName\tlabel: Other", output);
		Assert.Contains(Popup + "/Message\tlabel: " + LanguageManager.GetText("UiText_766"), output);
		JsonArray accounts = Json(dir, "server-state.json")["accounts"].AsArray();
		Assert.False(accounts[0].AsObject().ContainsKey("block_time"));
		Assert.True(accounts[1].AsObject().ContainsKey("block_time"));
		Assert.False(Json(dir, "PmangPlus.json").AsObject().ContainsKey("member"));
		Assert.False(Json(dir, "PlayerPrefs.json").AsObject().ContainsKey("Login_Token"));
	}

	[Fact]
	public void LobbyWindowsStackAndTheTimersKeepTheLobbyCurrent()
	{
		// Two story energy points short, the next in 20 seconds; today's attendance not rewarded.
		string dir = NewLobby(acc =>
		{
			acc["energy"] = 58;
			acc["energy_time"] = 20;
			acc["attend_reward"] = false;
			acc["get_event_list.event_list"] = JsonNode.Parse("[ { \"event_id\": 9903, \"remain_time\": 3600, \"value\": 10 } ]");
		});
		string[] shows = Shows(Lobby(dir, "show", "wait 15", "tap UI Root/Camera/TopArea/TOP_Profile/AccountBuff/AccountBuffBtn(Clone)", "show"));

		// The update check (CHECK_UPDATE) brings up the attendance board; the timer charges the point; the
		// event list's buff shows in the top menu, its tooltip on a tap.
		Assert.Contains("UI Root/Camera/Popup(AttendReward)/btnClose\tbutton", shows[0]);
		Assert.Contains("TOP_AP/Text\tlabel: 58 / 60", shows[0]);
		Assert.Contains("TOP_AP/Text\tlabel: 59 / 60", shows[1]);
		Assert.Contains("TOP_Profile/AccountBuff/AccountBuffBtn(Clone)\tbutton", shows[0]);
		Assert.Contains("AccountBuffBtn(Clone)/Tooltip/Desc\tlabel: Event buff 9903(+10%)", shows[1]);

		const string Back = "tap UI Root/Camera/TopArea/TOP_Title/btnClose";
		shows = Shows(Lobby(NewLobby(), "tap UI Root/Camera_InGame/UnderArea/Lobby_Friend", "wait 2", "tap UI Root/Camera/TopArea/TOP_Quest", "wait 2", "show",
			Back, "wait 1", "show", Back, "wait 1", "tap UI Root/Camera/TopArea/TOP_Cash/btnPlus", "wait 2", "show", Back, "wait 1", Back, "wait 1", "show",
			"tap UI Root/Camera/TopArea/TOP_Goods", "wait 1", "show", "tap UI Root/Camera/TopArea/TOP_Goods/Object/Point_Social", "wait 1", "show"));

		// The quest window over the friend list; back returns to the friend list, back again to the lobby.
		Assert.Contains("window(quest)(Clone)/btnClose", shows[0]);
		Assert.Contains("TOP_Title/Label\tlabel: " + LanguageManager.GetText("UiText_728"), shows[0]);
		Assert.DoesNotContain("window(FriendList)(Clone)/btnClose", shows[0]);
		Assert.Contains("window(FriendList)(Clone)/btnClose", shows[1]);
		Assert.Contains("TOP_Title/Label\tlabel: " + LanguageManager.GetText("UiText_722"), shows[1]);
		Assert.DoesNotContain("window(quest)(Clone)/btnClose", shows[1]);
		// The ruby's plus button opens the shop, the seasonal offer over it; back closes the offer, back again returns to the lobby.
		Assert.Contains("window(shop)(Clone)/btnClose", shows[2]);
		Assert.Contains("window(SpecialPackage)/using/Seasonal_3_2/btnClose", shows[2]);
		Assert.Contains("window(SpecialPackage)/using/Seasonal_3_2/btnPurchase (1)/Label\tlabel: ￦", shows[2]);
		Assert.DoesNotContain("window(shop)(Clone)/btnClose", shows[3]);
		Assert.DoesNotContain("TOP_Title/btnClose", shows[3]);
		Assert.Contains("TOP_Profile/nickName\tlabel: Tester", shows[3]);
		// The currency drop-down lists the goods; the one picked shows in the top bar.
		Assert.Contains("TOP_Goods/Object/Point_Social/Sprite\tsprite: Icon_Point_Social", shows[4]);
		Assert.Contains("TOP_Goods/Object/Gold/Label\tlabel: 400,000", shows[4]);
		Assert.DoesNotContain("TOP_Goods/Object/", shows[5]);
		Assert.Contains("TOP_Goods/Sprite\tsprite: Icon_Point_Social", shows[5]);
	}

	[Fact]
	public void LeftMenuOpensTheCommunityPagesAndAchievements()
	{
		const string Menu = "tap UI Root/Camera/LeftPanel/Group/LeftMenu/";
		string output = Lobby(NewLobby(), "tap UI Root/Camera/LeftPanel/Group/Btn_Left", "wait 1", "show",
			Menu + "Btn_Notice", Menu + "Btn_Event", Menu + "Btn_Cafe", Menu + "Btn_Help", Menu + "Btn_Achievement", Menu + "Btn_MoreGames", "wait 1",
			Menu + "Btn_DailyShop", "wait 1", "show");
		string taps = output.Substring(output.IndexOf("LeftMenu/Btn_Notice\tbutton"));

		Assert.Contains("GLink: notice", taps);
		Assert.Contains("GLink: event", taps);
		Assert.Contains("GLink: home", taps);
		Assert.Contains("GLink: article 100", taps);	// the help table's first page
		Assert.Contains("GooglePlayManager: achievements UI", taps);
		Assert.Contains("OpenURL https://store.example/android/developer", taps);
		// The daily shop is the day package's window.
		Assert.Contains("UI Root/Camera/window(SpecialPackage)/using/DayPack_1/btnPurchase\tbutton", taps);
	}

	[Fact]
	public void SceneSwitchFadesToTheLoadingImageAndBack()
	{
		string dir = NewLobby();
		string[] steps = Enumerable.Repeat(new[] { "wait 0.1", "show" }, 40).SelectMany(s => s).ToArray();
		string output = GameRun.Play(dir, "server-state.json", GameRun.ToLogin.Concat(new[] { "tap Login/SdkLoginPanel/Button" }).Concat(steps).ToArray());
		string[] shows = Shows(output);

		// The dark layer fades in over the login screen, the table's loading image shows, the lobby loads
		// under the dark layer, which fades out.
		const string Dark = "UI_Root(Loading)(Clone)/Camera/Dark\tsprite:";
		Assert.Contains(shows, s => s.Contains(Dark) && s.Contains("Login/DataLoadingLabel"));
		Assert.Contains(shows, s => s.Contains("UI_Root(Loading)(Clone)/Camera/Loading/Texture\tsprite: Loading_1"));
		Assert.Contains(shows, s => s.Contains(Dark) && s.Contains("TOP_Profile/nickName\tlabel: Tester"));
		Assert.DoesNotContain("UI_Root(Loading)", shows.Last());
		Assert.Contains("TOP_Profile/nickName\tlabel: Tester", shows.Last());
	}

	[Fact]
	public void SettingsAreStoredAndApplied()
	{
		string dir = NewLobby();
		string output = Lobby(dir, "tap UI Root/Camera/TopArea/TOP_Setting", "wait 1", "show",
			"tap " + Setting + "/SystemPanel/GraphicQuality/2", "tap " + Setting + "/SystemPanel/Sound_BGM/0",
			"tap " + Setting + "/TabBtnGroup/Btn_GameAlram", "wait 1", "tap " + Setting + "/AlramPanel/AllToggle/Btn_ON",
			"tap " + Setting + "/TabBtnGroup/Btn_GameInfo", "wait 1", "tap " + Setting + "/InfoPanel/Btn_intro/Btn", "wait 1",
			"tap " + Setting + "/InfoPanel/IntroPopup/Btn_Intro2", "wait 2", "tap " + Setting + "/InfoPanel/Btn_Notice/Btn",
			"tap " + Setting + "/InfoPanel/Btn_policy/Btn", "tap " + Setting + "/InfoPanel/Btn_license/Btn", "tap " + Setting + "/btnClose", "wait 1");

		// The window opens on the system tab.
		Assert.Contains(Setting + "/SystemPanel/GraphicQuality/0\tbutton", output);
		Assert.DoesNotContain(Setting + "/InfoPanel/Btn_Notice/Btn\tbutton", output);
		// The chosen options are stored, the others keep their values; the day and night advertising push
		// consent goes to the SDK.
		JsonNode prefs = Json(dir, "PlayerPrefs.json");
		Assert.Equal("2", (string)prefs["Option_GraphicQuality"]);
		Assert.Equal("0", (string)prefs["Option_Sound_BGM"]);
		Assert.Equal("0", (string)prefs["Option_FrameRate"]);
		Assert.Equal("1", (string)prefs["Option_Sound_Se"]);
		Assert.Equal("1", (string)prefs["Option_push_sdk_night"]);
		Assert.Equal("True", (string)Json(dir, "PmangPlus.json")["advertise"]);
		Assert.Contains("GLink: notice", output);
		Assert.Contains("PmangPlus: terms and policy", output);
		Assert.Contains("GLink: article 5388", output);
		// The second intro movie replays (the first time it played with the patch).
		Assert.Equal(2, output.Split("MediaPlayerCtrl: playing Intro2.mp4").Length - 1);
	}
}
