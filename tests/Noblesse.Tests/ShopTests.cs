using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Noblesse.Tests;
using Xunit;

// Jobs 32-40 from the lobby: shop, gacha, packages, event window, coupon, mail, attendance, quests, event hub.
// The server stand-in echoes what the account of the test's state holds (its replies' values).
public class ShopTests
{
	const string Shop = "UI Root/Camera_InGame/window(shop)(Clone)";
	const string PopupBox = "UI Root/Camera/LobbyPopupBox/BG_Round_100";

	// Plays into the lobby as state-lobby.json's account (or the one dir's server kept), changed by edit, then runs the lines; returns the output.
	static string Lobby(string dir, System.Action<JsonObject> edit, params string[] lines)
	{
		string kept = Path.Combine(dir, "server-state.json");
		JsonNode state = JsonNode.Parse(File.ReadAllText(File.Exists(kept) ? kept : Path.Combine(GameRun.Root, "stubs", "Servers", "state-lobby.json")));
		edit(state["accounts"][0].AsObject());
		File.WriteAllText(Path.Combine(dir, "server-state.json"), state.ToJsonString());
		GameRun.SignInLobbyMember(dir);
		return GameRun.Play(dir, "server-state.json", GameRun.ToLogin.Concat(new[] { "tap Login/SdkLoginPanel/Button", "wait 8" }).Concat(lines).ToArray());
	}

	static JsonObject Account(string dir)
	{
		return JsonNode.Parse(File.ReadAllText(Path.Combine(dir, "server-state.json")))["accounts"][0].AsObject();
	}

	static string Toast(string key) { return "text : " + LanguageManager.GetText(key); }

	// The screens that the script's show commands printed (each sorted by path).
	static string[] Shows(string output)
	{
		var shows = new List<string>();
		string last = null, before = "";
		foreach (string line in output.Split('\n'))
		{
			if (!line.Contains('\t'))
			{
				before += line + "\n";
				continue;
			}
			string path = line.Substring(0, line.IndexOf('\t'));
			if (last == null || string.CompareOrdinal(path, last) < 0)
				shows.Add("");
			shows[shows.Count - 1] += before + line + "\n";
			before = "";
			last = path;
		}
		return shows.ToArray();
	}

	[Fact]
	public void ShopBuysWithRubyAndHotDealOnceButRealMoneyStaysUnpaid()
	{
		string output = Lobby(GameRun.NewDataDir(), acc =>
		{
			acc["hot_deal_shop_list.shop_id"] = new JsonArray(3203);
			acc["buy_shop.reward_list"] = JsonNode.Parse("[ { \"item_id\": 2, \"item_cnt\": 1000 } ]");	// the hot deal's (its row names no reward)
		},
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Shop", "wait 2",
			"tap " + Shop + "/Menu/Tap_Gold", "wait 1", "tap " + Shop + "/List/Grid/child(Clone)", "wait 1", "show",
			"tap " + PopupBox + "/Btn_Right", "wait 2", "show",
			"tap " + Shop + "/Menu/Tap_HotDeal", "wait 1", "tap " + Shop + "/List/Grid/child(Clone)", "wait 1",
			"tap " + PopupBox + "/Btn_Right", "wait 2", "tap " + Shop + "/List/Grid/child(Clone)", "wait 1",
			"tap " + Shop + "/Menu/Tap_Cash", "wait 1", "tap " + Shop + "/List/Grid/child(Clone)", "wait 1", "show",
			"tap " + PopupBox + "/Btn_Left", "wait 1", "tap " + PopupBox + "/Btn_Right", "wait 2", "show",
			"tap " + Shop + "/Menu/Tap_ActionPoint", "wait 1", "show");
		string[] shows = Shows(output);

		// The gold row (100 rubies) in the buy box; bought, the reply's 1000 gold is added and its price taken.
		Assert.Contains("Widget/Widget_Type6/lbTitle\tlabel: Gold", shows[0]);
		Assert.Contains("Widget/Widget_Type6/lbGoodsValue\tlabel: 100", shows[0]);
		Assert.Contains("TOP_Cash/Text\tlabel: 900", shows[1]);
		Assert.Contains("TOP_Goods/Text\tlabel: 401,000", shows[1]);
		// Today's hot deal (buy once) is bought once, then refused.
		Assert.Contains(Toast("UiText_879"), output);
		// Rubies for money: the guest is first offered to link the account, declines, confirms the buy.
		Assert.Contains("Widget/Widget_Type5/lbMsg1\tlabel: " + LanguageManager.GetText("UiText_878"), shows[2]);
		// The store purchase answers unpaid: nothing is sent to the game server, the rubies stay.
		Assert.Contains("window(CommonBox)/MessagingPanel/MessagingArea/Text\tlabel: (1)" + LanguageManager.GetText("UiText_792") + "response_code : 900", shows[3]);
		Assert.Contains("store_product_id : \"ruby_100\"", shows[3]);
		Assert.Contains("TOP_Cash/Text\tlabel: 800", shows[3]);
		Assert.Contains("TOP_Goods/Text\tlabel: 402,000", shows[3]);
		// The action point tab: stamina for rubies.
		Assert.Contains("child(Clone)/ItemName\tlabel: Stamina", shows[4]);
		Assert.Contains("child(Clone)/PriceBG/PriceIcon\tsprite: Icon_Ruby", shows[4]);
	}

	[Fact]
	public void ContractDrawShowsTheHeroAndDrawsAgain()
	{
		const string Result = "UI Root/Camera_InGame/Window(PopupGacha)(Clone)/List/char1(Clone)/Result/highUI";
		string output = Lobby(GameRun.NewDataDir(), acc => acc["buy_shop.reward_list"] = JsonNode.Parse("[ { \"item_uid\": 101, \"item_id\": 670, \"item_cnt\": 1, \"is_character\": true, \"level\": 1 } ]"),
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Shop", "wait 2",
			"tap " + Shop + "/List/Grid/child(Clone)", "wait 1", "tap " + PopupBox + "/Btn_Right", "wait 3", "show",
			"tap " + Result + "/BtnRetry", "wait 3", "tap " + Result + "/BtnOk", "wait 1", "show", "tap " + Shop + "/RollingBanner", "wait 1", "show");
		string[] shows = Shows(output);

		// The drawn hero's card after the movie, with OK and draw-again; the top bar hidden under the popup.
		Assert.Contains(Result + "/Item/InfoChar/LabelName\tlabel: Wooikhan", shows[0]);
		Assert.Contains(Result + "/Item/InfoChar/LabelType\tlabel: " + LanguageManager.GetText("CHAR_SUB_TYPE.6"), shows[0]);	// its sub-type
		Assert.Contains(Result + "/BtnRetry\tbutton", shows[0]);
		Assert.DoesNotContain("TOP_Cash", shows[0]);
		// Drawn twice at 300 rubies; OK closes the result and the top bar returns.
		Assert.DoesNotContain("Window(PopupGacha)", shows[1]);
		Assert.Contains("TOP_Cash/Text\tlabel: 400", shows[1]);
		// The banner opens its package.
		Assert.Matches("window\\(SpecialPackage\\)/using/(Daily|StoryPack|ChallengePack)/btnPurchase/Label\tlabel: ￦[0-9,]+\n", shows[2]);
	}

	[Fact]
	public void TenContractDrawShowsTheTenHeroes()
	{
		const string Result = "UI Root/Camera_InGame/Window(PopupGacha)(Clone)/List/char10(Clone)/Result";
		int[] heroes = { 670, 680, 300 };
		string output = Lobby(GameRun.NewDataDir(), acc =>
		{
			acc["cash"] = 5000;
			acc["buy_shop.reward_list"] = JsonNode.Parse("[" + string.Join(", ", Enumerable.Range(0, 10).Select(i =>
				"{ \"item_uid\": " + (101 + i) + ", \"item_id\": " + heroes[i % 3] + ", \"item_cnt\": 1, \"is_character\": true, \"level\": 1 }")) + "]");
		},
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Shop", "wait 2", "tap " + Shop + "/List/Grid/child(Clone)#2", "wait 1", "tap " + PopupBox + "/Btn_Right", "wait 3",
			"tap " + Result + "/Item (3)", "wait 1", "show", "tap " + Result + "/highUI/BtnOpenAll", "wait 2", "show");
		string[] shows = Shows(output);

		// A tapped card turns, the others stay covered; then the ten cards, all opened, each with its hero.
		Assert.Contains(Shop + "/List/Grid/child(Clone)/ItemName\tlabel: Hero contract x10", output);
		Assert.Contains(Result + "/Item (3)/InfoChar/LabelName\tlabel: Wooikhan", shows[0]);
		Assert.Contains(Result + "/Item (4)/Cover\tsprite", shows[0]);
		Assert.Contains(Result + "/Item (0)/InfoChar/LabelName\tlabel: Wooikhan", shows[1]);
		Assert.Contains(Result + "/Item (9)/InfoChar/LabelName\tlabel: Wooikhan", shows[1]);
		Assert.Equal(10, shows[1].Split('\n').Count(l => l.StartsWith(Result + "/Item (") && l.Contains("/InfoChar/LabelName\t")));
	}

	[Fact]
	public void BoughtGrowthPackageGivesItsLevelReward()
	{
		const string View = "UI Root/Camera/window(SpecialPackage)/using/GrowUp";
		const string Button = "UI Root/Camera_InGame/UnderArea/btnSpecialPackage (2)";
		string dir = GameRun.NewDataDir();
		string output = Lobby(dir, acc =>
		{
			acc["level"] = 15;
			acc["get_buy_package_item.package_list"] = JsonNode.Parse("[" + string.Join(", ", new[] { (3401, 0), (3402, 0), (3403, 0), (801, 2) }.Select(p =>
				"{ \"package_item\": " + p.Item1 + ", \"remain_day\": " + p.Item2 + ", \"buy_cnt\": 1, \"daily_buff\": 0, \"daily_cnt\": 0, \"reward_list\": [] }")) + "]");
		},
			"tap " + Button, "wait 1", "show", "tap " + View + "/Scroll View/Grid/Item2/btnGet", "wait 1", "show", "tap " + View + "/btnClose", "wait 1", "show",
			"tap UI Root/Camera_InGame/UnderArea/btnSpecialPackage (5)", "wait 1", "show", "tap " + View + "2/Scroll View/Grid/Item2/btnGet", "wait 1", "show",
			"tap " + View + "2/btnClose", "wait 1", "tap UI Root/Camera_InGame/UnderArea/btnSpecialPackage (1)", "wait 1", "show");
		string[] shows = Shows(output);

		// The package is bought (the account holds it): the free row counts as taken, the level 5 row (Lv.10) can be taken.
		Assert.Contains(Button + "/noti\tlabel: 1", shows[0]);
		Assert.Contains(View + "/Scroll View/Grid/Item1/btnGet/Label\tlabel: " + LanguageManager.GetText("UiText_784"), shows[0]);
		Assert.Contains(View + "/Scroll View/Grid/Item2/LabelAmount\tlabel: Ruby X100", shows[0]);
		Assert.Contains(View + "/Scroll View/Grid/Item2/btnGet/Label\tlabel: " + LanguageManager.GetText("UiText_783"), shows[0]);
		// Taken: the row shows it, and the lobby button has nothing left to count.
		Assert.Contains(Toast("UiText_786"), output);
		Assert.Contains(View + "/Scroll View/Grid/Item2/btnGet/Label\tlabel: " + LanguageManager.GetText("UiText_784"), shows[1]);
		Assert.DoesNotContain(View + "/btnClose", shows[2]);
		Assert.DoesNotContain(Button + "/noti", shows[2]);
		// Growth 2, bought: its level 15 row is taken; the daily package shows its days left.
		Assert.Contains(View + "2/btnPurchase/Label\tlabel: " + LanguageManager.GetText("UiText_776"), shows[3]);
		Assert.Contains(View + "2/Scroll View/Grid/Item2/LabelAmount\tlabel: Ruby X100", shows[3]);
		Assert.Contains(View + "2/Scroll View/Grid/Item2/btnGet/Label\tlabel: " + LanguageManager.GetText("UiText_783"), shows[3]);
		Assert.Contains(View + "2/Scroll View/Grid/Item2/btnGet/Label\tlabel: " + LanguageManager.GetText("UiText_784"), shows[4]);
		Assert.Contains("using/Daily/btnPurchase/Label\tlabel: 3일후", shows[5]);

		// A new login at level 25: growth 2's row stays taken; growth 3's level 25 row is taken.
		shows = Shows(output = Lobby(dir, acc => acc["level"] = 25, "tap UI Root/Camera_InGame/UnderArea/btnSpecialPackage (5)", "wait 1", "show", "tap " + View + "2/btnClose", "wait 1",
			"tap UI Root/Camera_InGame/UnderArea/btnSpecialPackage (6)", "wait 1", "tap " + View + "3/Scroll View/Grid/Item2/btnGet", "wait 1", "show"));
		Assert.Contains(View + "2/Scroll View/Grid/Item2/btnGet/Label\tlabel: " + LanguageManager.GetText("UiText_784"), shows[0]);
		Assert.Contains(Toast("UiText_786"), output);
		Assert.Contains(View + "3/Scroll View/Grid/Item2/LabelLv\tlabel: 25", shows[1]);
		Assert.Contains(View + "3/Scroll View/Grid/Item2/btnGet/Label\tlabel: " + LanguageManager.GetText("UiText_784"), shows[1]);
	}

	[Fact]
	public void SpecialEventClaimsAMileageRewardAndBuysWithEventCoins()
	{
		const string Window = "UI Root/Camera_InGame/window(SpecialEvent)(Clone)/mainBG";
		const string Quests = Window + "/ListBG/ChildList/Grid/EventQuestChild";
		string output = Lobby(GameRun.NewDataDir(), acc =>
		{
			acc["event_coin"] = 500;
			acc["event_point"] = 300;
			acc["get_quest_list.action_list"] = JsonNode.Parse("[ { \"action_id\": 11, \"action_count\": 1, \"last_reward\": 0 } ]");
		},
			"tap UI Root/Camera_InGame/UnderArea/SpecialEvent", "wait 1", "show", "tap " + Quests + "/Btn_Complete", "wait 1", "tap " + Window + "/EventAchieve/BG_Top/Btn_Receive0", "wait 1",
			"tap " + Window + "/EventShop/btn_Purchase", "wait 1", "tap " + PopupBox + "/Btn_Right", "wait 1", "show");
		string[] shows = Shows(output);

		// The event coins in the top bar, the event shop's first coin row, four mileage rewards to take.
		Assert.Contains("TOP_Goods/Text\tlabel: 500", shows[0]);
		Assert.Contains(Window + "/EventShop/lb_name\tlabel: Event box", shows[0]);
		Assert.Contains(Window + "/EventAchieve/BG_Top/Btn_Receive0/Label\tlabel: " + LanguageManager.GetText("EventText_05"), shows[0]);
		// The event's quests, the one done (a story stage cleared) first; its reward taken.
		Assert.Contains(Quests + "/slider/lb_IngCount\tlabel: 100% (1/1)", shows[0]);
		Assert.Contains(Quests + "(Clone)/lb_Title\tlabel: Event: contract", shows[0]);
		Assert.Contains(Toast("UiText_607"), output);
		// The first reward taken (the account's 300 points reach it); the box bought for 50 coins, its goods sent to the mailbox.
		Assert.Contains(Toast("UiText_608"), output);
		Assert.Contains(Window + "/EventAchieve/BG_Top/Btn_Receive0/Label\tlabel: " + LanguageManager.GetText("EventText_06"), shows[1]);
		Assert.Contains(Window + "/EventAchieve/BG_Top/Btn_Receive1/Label\tlabel: " + LanguageManager.GetText("EventText_05"), shows[1]);
		Assert.Contains("TOP_Goods/Text\tlabel: 450", shows[1]);
		Assert.Contains("ToastMessagePanel/Message\tlabel: " + LanguageManager.GetText("UiText_889"), shows[1]);
	}

	[Fact]
	public void CouponIsSentInLowerCase()
	{
		const string Popup = "UI Root/Camera/Popup(Cupon)";
		string dir = GameRun.NewDataDir();
		string output = Lobby(dir, acc => acc["use_coupon.coupon"] = "",
			"tap UI Root/Camera/LeftPanel/Group/LeftMenu/Btn_Cupon", "wait 1", "show", "type " + Popup + "/Input WELCOME-2017", "tap " + Popup + "/Btn_Cupon", "wait 1", "show");
		string[] shows = Shows(output);

		Assert.Contains(Popup + "/Input\tinput: ", shows[0]);
		// The server kept the code as the popup sent it; the popup closed and told the coupon was used.
		Assert.Equal("welcome-2017", (string)Account(dir)["use_coupon.coupon"]);
		Assert.DoesNotContain(Popup, shows[1]);
		Assert.Contains("ToastMessagePanel/Message\tlabel: " + LanguageManager.GetText("UiText_796"), shows[1]);
	}

	[Fact]
	public void MailGivesGoldAndTheChoiceBoxTheChosenHero()
	{
		const string Mail = "UI Root/Camera_InGame/window(present)(Clone)";
		const string Post = Mail + "/ScrollView/Grid/PresentChild(Clone)";
		const string Select = "UI Root/Camera_InGame/window(character)(Clone)/Menu/OnCharacterSelect/HighUI";
		string dir = GameRun.NewDataDir();
		string output = Lobby(dir, acc =>
		{
			acc["get_post_list.post_info"] = JsonNode.Parse("[ { \"post_uid\": 1, \"send_nick\": \"GM\", \"item_id\": 2, \"category\": 111, \"count\": 1000, \"mail_type\": 0, \"remain_time\": 86400, \"msg\": \"Welcome\" }, "
				+ "{ \"post_uid\": 2, \"send_nick\": \"GM\", \"item_id\": 3701, \"category\": 203, \"count\": 1, \"mail_type\": 0, \"remain_time\": 86400, \"msg\": \"Pick a hero\" } ]");
			acc["get_post_item.reward_list"] = JsonNode.Parse("[ { \"item_id\": 2, \"item_cnt\": 1000 } ]");
			acc["get_post_choice_item.item_info"] = JsonNode.Parse("{ \"item_uid\": 102, \"item_id\": 306, \"item_cnt\": 1, \"is_character\": true, \"level\": 1 }");
		},
			"tap UI Root/Camera/TopArea/TOP_Present", "wait 1", "tap " + Mail + "/btnHelp", "show", "tap " + Mail + "/Menu/Toggle_Goods", "wait 1", "show", "tap " + Post + "/ButtonReceive", "wait 1",
			"tap " + Mail + "/Menu/Toggle_Items", "wait 1", "show", "tap " + Post + "/ButtonReceive", "wait 2", "show",
			"tap " + Select + "/Btn_Select", "wait 1", "tap UI Root/Camera/window(CommonBox)/MessagingPanel/BtnMessagingOk", "wait 3",
			"tap UI Root/Camera/TopArea/TOP_Present", "wait 2", "show", "tap UI Root/Camera_InGame/UnderArea/Lobby_Character", "wait 2", "show");
		string[] shows = Shows(output);

		// The mailbox opens on its first tab holding mail, the heroes' and items'.
		Assert.Contains(Post + "/Name\tlabel: Hero choice box", shows[0]);
		Assert.DoesNotContain(Post + "/Name\tlabel: Gold", shows[0]);
		Assert.Contains(Post + "/Name\tlabel: Gold", shows[1]);
		Assert.Contains(Post + "/Message\tlabel: Welcome", shows[1]);
		// The gold taken; the hero tab holds the choice box, which opens the heroes it offers, the first picked.
		Assert.Contains("TOP_Goods/Text\tlabel: 401,000", shows[2]);
		Assert.Contains(Post + "/Name\tlabel: Hero choice box", shows[2]);
		Assert.Contains(Select + "/name\tlabel: Hansinwoo", shows[3]);
		Assert.Contains("Slot(Clone)/Icon\tsprite: Wooikhan_06", shows[3]);
		// Both posts are gone from the mailbox (and from the server's); the chosen hero joined the four.
		Assert.Contains(Mail + "/BG_Count/PresentCount\tlabel: 0/100", shows[4]);
		Assert.Empty(Account(dir)["get_post_list.post_info"].AsArray());
		Assert.Contains("Btn_Extend/value\tlabel: 4/100", shows[5]);
		Assert.Contains("Slot(Clone)/Icon\tsprite: Hansinwoo_06", shows[5]);
		Assert.Contains("GLink: article 175", output);	// the help button's page
	}

	// Opened again from the social tab, the mailbox picks the items' tab, which a refresh of the list keeps.
	[Fact]
	public void MailboxKeepsTheTabItPickedWhenTheListComesAgain()
	{
		const string Mail = "UI Root/Camera_InGame/window(present)(Clone)";
		string output = Lobby(GameRun.NewDataDir(), acc => { },
			"tap UI Root/Camera/TopArea/TOP_Present", "wait 1", "tap " + Mail + "/Menu/Toggle_SocialPoint", "wait 1", "tap " + Mail + "/btnClose", "wait 1",
			"tap UI Root/Camera/TopArea/TOP_Present", "wait 1", "tap " + Mail + "/Btn_Refresh", "wait 2", "show");

		Assert.Contains(Mail + "/ScrollView/Grid/PresentChild(Clone)/Name\tlabel: Hero choice box", output);
		Assert.DoesNotContain(Mail + "/Button_AllReceive\tbutton", output);
	}

	[Fact]
	public void DailyAndSevenDayAttendanceAreTakenAtTheLobbysEntry()
	{
		const string Board = "UI Root/Camera/Popup(AttendReward)";
		const string Event = "UI Root/Camera/window(SpecialPackage)/using/SpecialAttend";
		string dir = GameRun.NewDataDir();
		string output = Lobby(dir, acc =>
		{
			acc["attend_list"] = JsonNode.Parse("[ { \"attend_type\": 0, \"attend_cnt\": 21, \"attend_reward\": true }, "
				+ "{ \"attend_type\": 2, \"attend_cnt\": 2, \"attend_reward\": false, \"attend_start\": 2017040309 } ]");
			acc["attend_day"] = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 86400 - 1;
		},
			"show", "tap " + Board + "/Dark", "wait 1", "tap " + Board + "/Dark", "wait 1", "show", "tap " + Board + "/btnClose", "wait 1", "show",
			"tap " + Event + "/btnAttend", "wait 1", "show", "tap " + Event + "/btnClose", "wait 1", "show");
		string[] shows = Shows(output);

		// The last day (21) taken yesterday: the board opens on a new round, no day stamped; taken twice, day 1
		// stamped and its reward.
		Assert.Contains(Board + "/Label\tlabel: 0", shows[0]);
		Assert.DoesNotContain(Board + "/AttendCheck/1", shows[0]);
		Assert.Contains(Board + "/Label\tlabel: 1", shows[1]);
		Assert.Contains(Board + "/AttendCheck/1\tsprite: ", shows[1]);
		Assert.DoesNotContain(Board + "/AttendCheck/2", shows[1]);
		Assert.Contains("text : Gold 500", output);
		// Closed, the seven-day event (same period, two days marked) follows; taken, the third day is marked.
		Assert.DoesNotContain(Board, shows[2]);
		Assert.Contains(Event + "/Mark/1\tsprite: ", shows[2]);
		Assert.DoesNotContain(Event + "/Mark/2", shows[2]);
		Assert.Contains("text : 접속 보상을 수령하였습니다.", output);
		Assert.Contains(Event + "/Mark/2\tsprite: ", shows[3]);
		Assert.DoesNotContain(Event, shows[4]);
		// The third day kept: a new login the same day neither shows the event nor claims it again.
		Assert.DoesNotContain(Event, Lobby(dir, acc => { }, "show"));
		Assert.Equal(3, (int)Account(dir)["attend_list"][1]["attend_cnt"]);
	}

	[Fact]
	public void DailyQuestRewardCountsTowardTheDailyMissions()
	{
		const string Quest = "UI Root/Camera_InGame/window(quest)(Clone)";
		const string Summary = Quest + "/Background/TermChild";
		string dir = GameRun.NewDataDir();
		string output = Lobby(dir, acc =>
		{
			acc["get_quest_list.action_list"] = JsonNode.Parse("[ { \"action_id\": 31, \"action_count\": 1, \"last_reward\": 0 }, { \"action_id\": 101, \"action_count\": 1, \"last_reward\": 0 }, "
				+ "{ \"action_id\": 11, \"action_count\": 1, \"last_reward\": 0 } ]");
			acc["quest_reward.quest_id"] = 0;
		},
			"tap UI Root/Camera/TopArea/TOP_Quest", "wait 2", "tap " + Quest + "/btnHelp", "show",
			"tap " + Quest + "/ScrollView_Term/Grid/QuestChild(Clone)/Btn_Complete", "wait 1", "show", "tap " + Summary + "/Btn_Complete", "wait 1", "show",
			"tap " + Quest + "/Toggle/Toggle_Weekly", "wait 1", "show", "tap " + Quest + "/Toggle/Toggle_Achieve", "wait 1",
			"tap " + Quest + "/ScrollView/Grid/QuestChild(Clone)/Btn_Complete", "wait 1", "show", "tap " + Quest + "/btnClose", "wait 1",
			"tap UI Root/Camera/TopArea/TOP_Quest", "wait 2", "show", "tap " + Quest + "/Toggle/Toggle_Achieve", "wait 1",
			"tap " + Quest + "/ScrollView/Grid/QuestChild(Clone)/Btn_Complete", "wait 1");
		string[] shows = Shows(output);

		// The window opens on the daily list. The server's counts: the hero draw done (1/1), one of two daily missions.
		Assert.Contains("QuestChild(Clone)/lb_Title\tlabel: Hero contract", shows[0]);
		Assert.Contains("QuestChild(Clone)/slider/lb_IngCount\tlabel: 100% (1/1)", shows[0]);
		Assert.Contains(Summary + "/slider/lb_Percentage\tlabel: 50% (1/2)", shows[0]);
		Assert.DoesNotContain("sp_IsClear", shows[0]);
		// Its reward taken: the second daily mission is done and the navigation tells of it.
		Assert.Contains(Toast("UiText_608"), output);
		Assert.Contains(Summary + "/slider/lb_Percentage\tlabel: 100% (2/2)", shows[1]);
		Assert.Contains("NaviCamera/Navi_Quest/msg\tlabel: " + LanguageManager.GetText("UiText_738") + " Clear 2 daily missions", shows[1]);
		// The daily missions' reward taken too: both rows cleared.
		Assert.Contains(Toast("UiText_184"), output);
		Assert.Equal(2, shows[2].Split("QuestChild(Clone)/sp_IsClear").Length - 1);
		// The week's missions: one story stage of five.
		Assert.Contains(Summary + "/slider/lb_Percentage\tlabel: 0% (0/1)", shows[3]);
		Assert.Contains("QuestChild(Clone)/slider/lb_IngCount\tlabel: 20% (1/5)", shows[3]);
		// The achievement (a story stage cleared) taken: the chain's next step follows.
		Assert.Contains("ScrollView/Grid/QuestChild(Clone)/lb_Text\tlabel: Clear 10 story stages", shows[4]);
		// Reopened, the daily rewards stay taken, and the next step (1 of 10) is not complete: its tap takes nothing.
		Assert.Equal(2, shows[5].Split("QuestChild(Clone)/sp_IsClear").Length - 1);
		Assert.Equal(3905, (int)Account(dir)["quest_reward.quest_id"]);
		Assert.Contains("GLink: article 172", output);	// the help button's page
	}

	[Fact]
	public void EventHubGivesPlayTimeAndAchievementRewards()
	{
		const string Hub = "UI Root/Camera_InGame/window(EventUI)(Clone)";
		const string Rows = Hub + "/EventAchieve/ChildList/Grid/Group";
		string dir = GameRun.NewDataDir();
		string output = Lobby(dir, acc => acc["event_quest_list.quest_info_list"] = JsonNode.Parse(
			"[ { \"event_type\": 3, \"last_index\": 0, \"total_second\": 1300 }, { \"event_type\": 2, \"last_index\": 20000, \"action_id\": 31, \"action_cnt\": 1 }, { \"event_type\": 1, \"last_index\": 10000, \"action_id\": 1, \"action_cnt\": 1 } ]"),
			"tap UI Root/Camera_InGame/UnderArea/EventPlayingGame", "wait 2", "show",
			"tap " + Hub + "/EventPlayingGame/1/Btn_Receive", "wait 1", "show",
			"tap " + Hub + "/Menu/Toggle_2", "wait 1", "show", "tap " + Rows + "/0/Btn_Receive", "wait 1", "show",
			"tap " + Hub + "/Menu/Toggle_3", "wait 1", "tap " + Rows + "/0/Btn_Receive", "wait 1", "show",
			"tap " + Hub + "/Menu/Toggle_1", "wait 1", "show", "tap " + Hub + "/Menu/Toggle_2", "wait 1", "show",
			"tap " + Rows + "/0/Btn_Receive", "wait 1", "tap " + Hub + "/btnClose", "wait 1",
			"tap UI Root/Camera_InGame/UnderArea/EventPlayingGame", "wait 2", "show");
		string[] shows = Shows(output);

		// Opened on its first tab, play time: 1300 s played reaches the first reward (10 min); taken, it is stamped.
		Assert.Contains(Hub + "/EventPlayingGame/1/lbRewardAmount\tlabel: Gold 1,000", shows[0]);
		Assert.DoesNotContain("/Complete\t", shows[0]);
		Assert.Contains(Hub + "/EventPlayingGame/1/Complete\tsprite: ", shows[1]);
		Assert.DoesNotContain(Hub + "/EventPlayingGame/2/Complete", shows[1]);
		// Achievements: the first (a hero drawn, 1/1) taken, the second (0/5) next.
		Assert.Contains(Rows + "/0/Slider/ActionCount\tlabel: 1/1", shows[2]);
		Assert.Contains(Hub + "/EventAchieve/BG_Top/Slider/Label\tlabel: 0%(0/2)", shows[2]);
		Assert.Contains(Rows + "/0/spComplete\tsprite: ", shows[3]);
		Assert.Contains(Rows + "/1/Slider/ActionCount\tlabel: 0/5", shows[3]);
		Assert.Contains(Hub + "/EventAchieve/BG_Top/Slider/Label\tlabel: 50%(1/2)", shows[3]);
		// The guide step (kept by the server as type 1) taken: shows taken at once.
		Assert.Contains(Rows + "/0/spComplete\tsprite: ", shows[4]);
		// One tap goes back to a visited tab; the hub, closed on its second tab, opens again on its first.
		foreach (string show in new[] { shows[5], shows[7] })
		{
			Assert.Contains(Hub + "/EventPlayingGame/1/lbTime", show);
			Assert.DoesNotContain(Hub + "/EventAchieve/", show);
		}
		// The achievements tab revisited asks the list again: the first shows taken and is not sent again.
		Assert.Contains(Rows + "/0/spComplete\tsprite: ", shows[6]);
		Assert.Contains(Hub + "/EventAchieve/BG_Top/Slider/Label\tlabel: 50%(1/2)", shows[6]);

		// A new login: the play-time reward, the achievement and the guide step show taken; the guide's final reward taken.
		shows = Shows(Lobby(dir, acc => { }, "tap UI Root/Camera_InGame/UnderArea/EventPlayingGame", "wait 2", "show",
			"tap " + Hub + "/Menu/Toggle_2", "wait 1", "show", "tap " + Rows + "/0/Btn_Receive", "wait 1",
			"tap " + Hub + "/Menu/Toggle_3", "wait 1", "show", "tap " + Hub + "/EventAchieve/BG_Top/Btn_Receive", "wait 1"));
		Assert.Contains(Hub + "/EventPlayingGame/1/Complete\tsprite: ", shows[0]);
		Assert.Contains(Rows + "/0/spComplete\tsprite: ", shows[1]);
		Assert.Contains(Rows + "/0/spComplete\tsprite: ", shows[2]);
		Assert.Contains(Hub + "/EventAchieve/BG_Top/Slider/Label\tlabel: 100%(1/1)", shows[2]);
		Assert.Equal(new[] { 1, 20001, 100000 }, Account(dir)["event_quest_list.quest_info_list"].AsArray().Select(e => (int)e["last_index"]));
	}

	[Fact]
	public void StepEventShowsItsStepsAndTakesTheRewards()
	{
		const string Window = "UI Root/Camera_InGame/window(StepEvent)(Clone)/mainBG";
		const string Quest = Window + "/ListBG/ChildList/Grid/EventQuestChild";
		string dir = GameRun.NewDataDir();
		string output = Lobby(dir, acc =>
		{
			acc["step_event.quest_type"] = 3;
			acc["get_quest_list.action_list"] = JsonNode.Parse("[ { \"action_id\": 11, \"action_count\": 1, \"last_reward\": 0 }, { \"action_id\": 143, \"action_count\": 7, \"last_reward\": 0 } ]");
			acc["quest_reward.quest_id"] = 0;
		},
			"tap UI Root/Camera_InGame/UnderArea/StepEvent", "wait 1", "tap " + Window + "/ListBG/Toggle/Tap_3", "wait 1", "show",
			"tap " + Window + "/EventAchieve/BG_Top/TopChild/btn_receive", "wait 1", "tap " + Quest + "/Btn_Complete", "wait 1",
			"tap " + Window + "/ListBG/Toggle/Tap_2", "wait 1", "show", "tap " + Window + "/ListBG/Toggle/Tap_4", "wait 1", "show");
		string[] shows = Shows(output);

		// The current step (3): its quest (a story stage cleared) done, not yet taken; the step clear's 7 of 7.
		Assert.Contains(Quest + "/lb_Title\tlabel: Story stages", shows[0]);
		Assert.Contains(Quest + "/slider/lb_IngCount\tlabel: 100% (1/1)", shows[0]);
		Assert.DoesNotContain(Quest + "/sp_IsClear", shows[0]);
		Assert.Contains(Window + "/EventAchieve/BG_Top/TopChild/lb_text\tlabel: 7/7", shows[0]);
		// The step clear's reward taken, then the step quest's.
		Assert.Contains(Toast("UiText_607"), output);
		Assert.Equal(3913, (int)Account(dir)["quest_reward.quest_id"]);
		// An earlier step shows cleared; a later one stays locked (the earlier one still shown).
		Assert.Contains(Quest + "/lb_Title\tlabel: Hero contract", shows[1]);
		Assert.Contains(Quest + "/sp_IsClear\tsprite: ", shows[1]);
		Assert.Contains(Quest + "/lb_Title\tlabel: Hero contract", shows[2]);
	}
}
