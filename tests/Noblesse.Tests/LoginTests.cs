using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Noblesse.Tests;
using Xunit;

// Jobs 5-8 and the lobby's start (job 10): sign-in through the PmangPlus stand-in, the login server and the
// game server; a new account named into the tutorial; a withdrawal cancelled; the profile loaded into the lobby.
public class LoginTests
{
	static string[] FromLogin(params string[] lines) { return GameRun.ToLogin.Concat(lines).ToArray(); }

	static JsonArray Accounts(string dir)
	{
		return JsonNode.Parse(File.ReadAllText(Path.Combine(dir, "server-state.json")))["accounts"].AsArray();
	}

	[Fact]
	public void SnsSignInOfANewMemberAsksForANickname()
	{
		string output = GameRun.Play(GameRun.NewDataDir(), null, FromLogin("tap Login/SdkLoginPanel/Grid/btnLogin (3)", "wait 3", "show"));

		// The SDK signs a new Google member in; the login server has no account for its token.
		Assert.Contains("\"reg_path\": \"google\"", output);
		Assert.Contains("res.result : NO_USER_TOKEN", output);
		Assert.Contains("Login/RegisterUser/InputField\tinput: ", output);
	}

	[Fact]
	public void NicknameMakesTheAccountAndTheTutorialStarts()
	{
		string dir = GameRun.NewDataDir();
		File.WriteAllText(Path.Combine(dir, "server-state.json"), "{}");
		string output = GameRun.Play(dir, "server-state.json", FromLogin("tap Login/SdkLoginPanel/Grid/btnLogin (3)", "wait 3",
			"type Login/RegisterUser/InputField Hero1", "tap Login/RegisterUser/Button", "wait 1",
			"type Login/RegisterUser/InputField Mina", "tap Login/RegisterUser/Button", "wait 3"));

		// "Hero1" holds a word of the name filter and is refused before any request; "Mina" makes the account.
		Assert.Contains(LanguageManager.GetText("DefaultLocal_41"), output);
		JsonObject account = Assert.Single(Accounts(dir)).AsObject();
		Assert.Equal("Mina", (string)account["nickname"]);
		Assert.Equal(0, (int)account["tutorial_lv"]);
		// Tutorial level 0: the first step, the tutorial dungeon.
		Assert.Contains("adbrix_TutorialStart", output);
	}

	[Fact]
	public void WithdrawnAccountCancelsTheWithdrawal()
	{
		string dir = GameRun.NewDataDir();
		JsonNode state = JsonNode.Parse(File.ReadAllText(Path.Combine(GameRun.Root, "stubs", "Servers", "state-lobby.json")));
		state["accounts"][0]["block_time"] = 2000000000;
		File.WriteAllText(Path.Combine(dir, "server-state.json"), state.ToJsonString());
		GameRun.SignInLobbyMember(dir);
		string output = GameRun.Play(dir, "server-state.json", FromLogin("tap Login/SdkLoginPanel/Button", "wait 3", "show",
			"tap NativeManager/UI_Root(NativePopup)/Camera/Popup/Button1", "wait 3", "show"));

		Assert.Contains("Popup/Title\tlabel: info", output);
		Assert.Contains("window(CommonBox)/MessagingPanel/MessagingArea/Text\tlabel: " + LanguageManager.GetText("DefaultLocal_36"), output);
		Assert.False(Accounts(dir)[0].AsObject().ContainsKey("block_time"));
	}

	[Fact]
	public void ProfileLoadsIntoTheLobby()
	{
		string output = GameRun.Lobby("show");

		Assert.Contains("UI Root/Camera/TopArea/TOP_Profile/nickName\tlabel: Tester", output);
		Assert.Contains("UI Root/Camera/TopArea/TOP_Profile/level\tlabel: Lv.10", output);
		Assert.Contains("UI Root/Camera/TopArea/TOP_Goods/Text\tlabel: 400,000", output);
		foreach (string menu in new[] { "Lobby_StoryMode", "Lobby_Character", "Lobby_Shop", "Lobby_Friend", "Lobby_Guild" })
			Assert.Contains("UI Root/Camera_InGame/UnderArea/" + menu + "\tbutton", output);
		Assert.DoesNotContain("Exception: System.", output);
	}

	[Fact]
	public void LobbyMenuOpensItsWindow()
	{
		string output = GameRun.Lobby("tap UI Root/Camera/TopArea/TOP_Present", "wait 2", "show");

		Assert.Contains("UI Root/Camera_InGame/window(present)(Clone)/btnClose\tbutton", output);
		Assert.Contains("UI Root/Camera/TopArea/TOP_Title/btnClose\tbutton", output);
	}
}
