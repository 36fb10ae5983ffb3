using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Noblesse.Tests;
using Xunit;

// Jobs 14-24: the hero window from the lobby's hero menu, over the heroes the account holds (the server
// state's data_hero.hero_list); what a reply reports beyond the request (new levels, new heroes, prices)
// is the test's own account state.
public class HeroTests
{
	const string Window = "UI Root/Camera_InGame/window(character)(Clone)";
	const string Info = Window + "/Menu/OnCharacterInfo/HighUI";

	// Plays into the lobby as state-lobby.json's account changed by edit, opens the hero window, runs the
	// script with no exception thrown; returns the output and the account as the server kept it.
	static (string output, JsonObject account) Play(Action<JsonObject> edit, params string[] script)
	{
		string dir = GameRun.NewDataDir();
		JsonNode state = JsonNode.Parse(File.ReadAllText(Path.Combine(GameRun.Root, "stubs", "Servers", "state-lobby.json")));
		edit(state["accounts"][0].AsObject());
		File.WriteAllText(Path.Combine(dir, "server-state.json"), state.ToJsonString());
		GameRun.SignInLobbyMember(dir);
		string[] open = { "tap Login/SdkLoginPanel/Button", "wait 8", "tap UI Root/Camera_InGame/UnderArea/Lobby_Character", "wait 2" };
		string output = GameRun.Play(dir, "server-state.json", GameRun.ToLogin.Concat(open).Concat(script).ToArray());
		Assert.DoesNotContain("Exception: System.", output);
		return (output, JsonNode.Parse(File.ReadAllText(Path.Combine(dir, "server-state.json")))["accounts"][0].AsObject());
	}

	const string List = Window + "/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)";
	const string PopupOk = "tap UI Root/Camera/LobbyPopupBox/BG_Round_100/Btn_Right";
	const string DialogueNext = "tap UI Root/window(Dialogue)(Clone)/Collider";

	// The account's heroes (JSON objects of data_hero.hero_list), with no team: the list then starts with
	// the highest hero, which the window shows first; and kept reply values ("message.field": value).
	static Action<JsonObject> Heroes(string heroes, string kept = "{}")
	{
		return acc =>
		{
			acc["data_hero.hero_list"] = JsonNode.Parse("[" + heroes + "]");
			acc["TeamInfo"] = new JsonArray();
			foreach (var pair in JsonNode.Parse(kept).AsObject())
				acc[pair.Key] = pair.Value.DeepClone();
		};
	}

	// The screens the script's show lines printed, in order.
	static string[] Shows(string output)
	{
		return string.Join("\n", output.Split('\n').Select(line => line.Contains('\t') ? line : ""))
			.Split("\n\n", StringSplitOptions.RemoveEmptyEntries).Select(show => show.Trim('\n')).ToArray();
	}

	[Fact]
	public void HeroListShowsTheHeroAndLocksItAndSetsTheDecks()
	{
		// Hero 2 leads the list as the main deck's first member; hero 1 is the deck's leader; hero 3 is level 20;
		// hero 4, a season hero, stands in the lobby as the deck's last member.
		var (output, account) = Play(acc =>
		{
			acc["data_hero.hero_list"].AsArray().Add(JsonNode.Parse("{ \"uid\": 4, \"hero_index\": 2701, \"level\": 1 }"));
			acc["TeamInfo"][0]["hero_list"] = new JsonArray(2, 1, 3, 4);
			acc["data_hero.hero_list"][2]["level"] = 20;
		},
			"show", "tap " + Info + "/ButtonGroup/LockButton", "wait 1", "tap " + Info + "/ButtonGroup/DeckClearButton", "wait 1",
			"tap " + Window + "/CharInvenScrollUI(Clone)/UnderPanel/Btn_Party", "tap " + Window + "/Menu/OnTeamSetting/Button_Deck1", "wait 1",
			"tap " + Window + "/Menu/OnTeamSetting/DeckInfo/deckPanel/slot_deck2", "wait 1", "show",
			"tap " + List + "#4", "wait 1", "tap " + Window + "/Menu/OnTeamSetting/DeckInfo/deckPanel/slot_deck2", "wait 1",
			"tap " + Window + "/Menu/OnTeamSetting/Button_LeaderChange", "wait 1", "tap " + Window + "/Menu/OnTeamSetting/DeckInfo/deckPanel/slot_deck1", "wait 1",
			"press " + List + "#1 2", "wait 1", "show",
			"tap " + Window + "/CharInvenScrollUI(Clone)/UnderPanel/Btn_Filter/List/Level", "wait 1", "mark", "show",
			"tap UI Root/Camera/TopArea/TOP_Title/btnClose", "wait 2");

		Assert.Contains(Info + "/name\tlabel: Wooikhan", output);
		Assert.Contains(Info + "/capaName\tlabel: " + LanguageManager.GetText("CHAR_SUB_TYPE.6"), output);	// its sub-type
		Assert.Contains(Info + "/LevelValue\tlabel: [FFFFFF]10 / 30[-]", output);
		Assert.Contains("Grid/Slot(Clone)/Slot_Character/lock\tsprite", output);	// ITEM_LOCK
		Assert.True((bool)account["data_hero.hero_list"][1]["is_lock"]);	// kept for the next login
		Assert.Contains("text : " + LanguageManager.GetText("UiText_837"), output);	// DELETE_TEAM_ALL: out of every deck
		// DELETE_TEAM_ALL took hero 2 out of every team, TEAM_SETTING hero 3 out of the main deck; then hero 2,
		// tapped in the list (fourth now), was put in the slot tapped next, beside the leader.
		Assert.Equal("[0,1,2,4]", account["TeamInfo"][0]["hero_list"].ToJsonString());
		Assert.Equal(1, (int)account["TeamInfo"][0]["leader_uid"]);	// TEAM_SETTING: the leader chosen again, at slot 2
		Assert.Contains("deckPanel/slot_deck1/Icon\tsprite: Hansinwoo_01", output);
		Assert.Contains("deckPanel/slot_deck2/Icon\tsprite: Wooikhan_01", output);
		// A long press on the list's first hero opens its info popup.
		Assert.Contains("UI Root/Camera/InfoPopup/CharInfoPopup/HighUI/LabelCharName\tlabel: Hansinwoo", output);
		Assert.Contains("TeamStatus/Attack/value\tlabel: 150", output);	// the deck of heroes 1 and 4
		// The list's filter: by level, hero 3 comes first.
		string[] shows = Shows(output);
		Assert.StartsWith(List + "/Icon\tsprite: Wooikhan_01", shows[0].Substring(shows[0].IndexOf(List + "/Icon\t")));
		Assert.StartsWith(List + "/Icon\tsprite: Fedor_01", shows.Last().Substring(shows.Last().IndexOf(List + "/Icon\t")));
	}

	[Fact]
	public void StrengthenUsesTheMaterialHero()
	{
		// Hero 1 leads the list as the main deck's first member; hero 4 is free to be used up.
		var (output, _) = Play(acc =>
		{
			acc["data_hero.hero_list"].AsArray().Add(JsonNode.Parse("{ \"uid\": 4, \"hero_index\": 300, \"level\": 1 }"));
			acc["hero_enchant.enchant_lv"] = 1;
			acc["hero_enchant.use_money"] = 500;
		}, "tap " + Info + "/ButtonGroup/Btn_Function_1", "wait 1", "tap " + List, "wait 1", "show",
			"tap " + Window + "/Menu/OnCharacterStrengthen/Button_Strengthen", "wait 1", PopupOk, "wait 8", "show", "tap " + Window + "/Menu/OnCharacterStrengthen/btnHelp");

		string strengthen = Window + "/Menu/OnCharacterStrengthen";
		// Before: one material, +1 expected for the price of one material.
		Assert.Contains(strengthen + "/DefaultWidget/BG_Slider/afterValue\tlabel: +1", output);
		Assert.Contains(strengthen + "/CashAmount/LabelValue\tlabel: 500", output);
		// After HERO_ENCHANT: the hero is +1, the material is gone, the gold paid.
		Assert.Contains(strengthen + "/BG_1/Slot(Clone)/Slot_Character/str\tlabel: +1", output);
		Assert.Contains("UnderPanel/Btn_Extend/value\tlabel: 3/100", output);
		Assert.Contains("TOP_Goods/Text\tlabel: 399,500", output);
		Assert.Contains("GLink: article 132", output);	// the help button's page
	}

	[Fact]
	public void CombineMakesANewHeroOfTwo()
	{
		var (output, _) = Play(Heroes("{ \"uid\": 1, \"hero_index\": 670, \"level\": 30, \"enchant_lv\": 5 }, { \"uid\": 2, \"hero_index\": 670, \"level\": 30, \"enchant_lv\": 5 }, { \"uid\": 3, \"hero_index\": 680, \"level\": 10 }",
			"{ \"attack_stone\": 2, \"support_stone\": 2, \"hero_compose.new_hero\": { \"item_uid\": 5, \"item_id\": 302, \"level\": 1 }, \"hero_compose.use_money\": 1000, \"hero_compose.use_main_cnt\": 1, \"hero_compose.use_sub_cnt\": 1 }"),
			"tap " + Info + "/ButtonGroup/Btn_Function_2", "wait 2", DialogueNext, DialogueNext, DialogueNext, DialogueNext, "wait 1",
			"tap " + List, "wait 1", "tap " + Window + "/Menu/OnCharacterCombine/btnHelp", "tap " + Window + "/Menu/OnCharacterCombine/Button_Combine", "wait 1", PopupOk, "wait 3", "show", GachaClose, "wait 2", "show");

		// HERO_COMPOSE: two heroes, their stones and gold make hero 5, of the next grade, shown in the result and now.
		Assert.Contains("Window(PopupGacha)(Clone)/List/charMix(Clone)/Result/highUI/Item/InfoChar/LabelName\tlabel: Hansinwoo", output);
		Assert.Contains("UnderPanel/Btn_Extend/value\tlabel: 2/100", output);
		Assert.Contains(List + "/Icon\tsprite: Hansinwoo_02", output);
		Assert.Contains(Info + "/Rank/Star1\tsprite: Star_Full", output);
		Assert.Contains("TOP_Goods/Text\tlabel: 399,000", output);
		// The attack stones that the panel shows for each were spent, the support stones kept.
		Assert.Contains("OnCharacterCombine/BG_2/Slot(Clone)/Icon\tsprite: Icon_Item_EvolveATK", output);
		Assert.Contains("Stone_Attack/value\tlabel: 0\n" + Window + "/Menu/OnCharacterCombine/BG_StoneInven/Stone_Defence/value\tlabel: 0\n" + Window + "/Menu/OnCharacterCombine/BG_StoneInven/Stone_Health/value\tlabel: 2", output);
		Assert.Contains("GLink: article 133", output);
	}

	[Fact]
	public void EvolutionRaisesTheHeroAGrade()
	{
		var (output, _) = Play(Heroes("{ \"uid\": 1, \"hero_index\": 300, \"level\": 30, \"enchant_lv\": 5 }, { \"uid\": 2, \"hero_index\": 300, \"level\": 1 }, { \"uid\": 3, \"hero_index\": 300, \"level\": 1 }, { \"uid\": 4, \"hero_index\": 300, \"level\": 1 }",
			"{ \"attack_stone\": 1, \"hero_evolution.new_hero_id\": 302, \"hero_evolution.use_money\": 1000, \"hero_evolution.use_stone\": 1 }"),
			"tap " + Info + "/ButtonGroup/Btn_Function_3", "wait 2", DialogueNext, DialogueNext, DialogueNext, "wait 1",
			"tap " + List + "#1", "tap " + List + "#2", "tap " + List + "#3", "wait 1", "tap " + Window + "/Menu/OnCharacterEvolution/btnHelp",
			"tap " + Window + "/Menu/OnCharacterEvolution/Button_Evolution", "wait 1", PopupOk, "wait 3", "show",
			"tap UI Root/Camera_InGame/Window(PopupGacha)(Clone)/btnClose", "wait 2", "show");

		// HERO_EVOLUTION: the hero is the table's next grade, at level 1, shown in the result; the three materials are gone.
		Assert.Contains("Window(PopupGacha)(Clone)/List/charEvol(Clone)/Result/highUI/Item/InfoChar/LabelName\tlabel: Hansinwoo", output);
		Assert.Contains(Info + "/Rank/Star1\tsprite: Star_Full", output);
		Assert.Contains(Info + "/LevelValue\tlabel: [FFFFFF]1 / 30[-]", output);
		Assert.Contains("UnderPanel/Btn_Extend/value\tlabel: 1/100", output);
		Assert.Contains("TOP_Goods/Text\tlabel: 399,000", output);
		Assert.Contains("GLink: article 134", output);
	}

	const string GachaClose = "tap UI Root/Camera_InGame/Window(PopupGacha)(Clone)/btnClose";

	[Fact]
	public void AwakeningAndItsChange()
	{
		string skills = "[" + string.Join(", ", new[] { 3001, 3002, 3003, 3004 }.Select(id => "{ \"skill_id\": " + id + ", \"skill_lv\": 5 }")) + "]";
		string awaken = Window + "/Menu/OnCharacterAwaken";
		var (output, _) = Play(Heroes("{ \"uid\": 1, \"hero_index\": 306, \"level\": 40, \"trans_lv\": 5, \"enchant_lv\": 5, \"skill_list\": " + skills + " }",
			"{ \"wake_stone\": 301, \"hero_wake.use_money\": 10000, \"hero_wake.use_stone\": 1, \"wake_change.change_info\": { \"item_uid\": 1, \"item_id\": 2501 } }"),
			"tap " + Info + "/ButtonGroup/Btn_Function_3", "wait 1", "tap " + awaken + "/IC_Help", "tap " + awaken + "/SelectAwakenCharacter/BtnInfoPVP", "wait 1", "show",
			"tap UI Root/Camera/InfoPopup/CharInfoPopup/btnClose", "tap " + awaken + "/SelectAwakenCharacter/Slot(Clone)#2",
			"tap " + awaken + "/Button_Awaken", "wait 1", PopupOk, "wait 3", "show", GachaClose, "wait 2", "show",
			"tap " + Info + "/ButtonGroup/Btn_Function_3", "wait 1", "show", "tap " + Window + "/Menu/OnCharacterAwakenChange/IC_Help", "tap " + Window + "/Menu/OnCharacterAwakenChange/Button_AwakenChange", "wait 1",
			PopupOk, "wait 3", "show", GachaClose, "wait 2", "show");

		// The PvP awakening's info popup (CharInfoPopup) shows the hero as it would be.
		Assert.Contains("UI Root/Camera/InfoPopup/CharInfoPopup/HighUI/Rank/Star0\tsprite: PVP_Star_Full", output);
		Assert.Contains("UI Root/Camera/InfoPopup/CharInfoPopup/HighUI/lb_level\tlabel: Lv.40", output);
		// HERO_WAKE: the grade-6 hero takes the chosen (PvP) awakening, its skills from the new row, shown in the result.
		Assert.Contains("List/charArousal(Clone)/Result/highUI/Item/InfoChar/LabelName\tlabel: Hansinwoo", output);
		Assert.Contains(Info + "/Rank/Star0\tsprite: PVP_Star_Full", output);
		Assert.Contains(Info + "/SkillObject/Slot(Clone)(Clone)/Icon\tsprite: Sk_3001", output);
		Assert.Contains("TOP_Goods/Text\tlabel: 390,000", output);
		// WAKE_CHANGE: then the other (PvE) one, whose skills the change window shows beforehand.
		Assert.Contains("List/charArousalChange(Clone)/Result/highUI/Item/InfoChar/LabelName\tlabel: Hansinwoo", output);
		Assert.Contains(Window + "/Menu/OnCharacterAwakenChange/SelectAwakenCharacter/Post/Slot(Clone)/Icon\tsprite: Sk_3001", output);
		Assert.Contains(Info + "/Rank/Star0\tsprite: PVE_Star_Full", output);
		Assert.Equal(3, output.Split("GLink: article 138").Length);	// both windows' help page
	}

	[Fact]
	public void TranscendAndLimitTranscend()
	{
		string transcend = Window + "/Menu/OnCharacterTranscend";
		var (output, _) = Play(Heroes("{ \"uid\": 1, \"hero_index\": 306, \"level\": 30 }, { \"uid\": 2, \"hero_index\": 306, \"level\": 40, \"trans_lv\": 5 }, { \"uid\": 3, \"hero_index\": 306, \"level\": 1 }",
			"{ \"money\": 1100000, \"soul_fragment\": 200, \"transcending_limits.transcend_level\": 6, \"transcending_limits.used_money\": 100000, " +
			"\"hero_transcend.transcend_lv\": 1, \"hero_transcend.use_money\": 10000 }"),
			// Hero 2 (transcended 5 times) leads the list: its next step is a limit transcend.
			"tap " + Info + "/ButtonGroup/Btn_Function_2", "wait 1", "show", "tap " + transcend + "/btnHelp", "tap " + transcend + "/Button_Transcend", "wait 1", PopupOk, "wait 3", "show", GachaClose, "wait 2", "show",
			// Hero 1 transcends with hero 3.
			"tap " + List + "#2", "wait 1", "tap " + Info + "/ButtonGroup/Btn_Function_2", "wait 1", "tap " + List + "#2", "wait 1",
			"tap " + transcend + "/Button_Transcend", "wait 1", PopupOk, "wait 3", "show", GachaClose, "wait 2", "show");

		// The limit step's price: 1,000,000 gold and 200 soul fragments; TRANSCENDING_LIMITS shows the hero and leaves the gold it reports.
		Assert.Contains("List/charLimitTranscend(Clone)/Result/highUI/Item/InfoChar/LabelName\tlabel: Hansinwoo", output);
		Assert.Contains(transcend + "/BG_NeedGold/value\tlabel: 1,000,000", output);
		Assert.Contains(transcend + "/BG_NeedSoulStone/value\tlabel: 200", output);
		Assert.Contains(Info + "/LevelValue\tlabel: [FF2B2F]40 / 42[-]", output);
		Assert.Contains("TOP_Goods/Text\tlabel: 100,000", output);
		// HERO_TRANSCEND: hero 1, shown in the result, may grow 2 levels more, hero 3 is gone.
		Assert.Contains("List/charTranscend(Clone)/Result/highUI/Item/InfoChar/LabelName\tlabel: Hansinwoo", output);
		Assert.Contains(Info + "/LevelValue\tlabel: [FF00E4]30 / 32[-]", output);
		Assert.Contains("UnderPanel/Btn_Extend/value\tlabel: 2/100", output);
		Assert.Contains("TOP_Goods/Text\tlabel: 90,000", output);
		Assert.Contains("GLink: article 135", output);
	}

	[Fact]
	public void ConvertTurnsTheHeroIntoAnother()
	{
		string convert = Window + "/Menu/OnCharacterConvert";
		var (output, _) = Play(Heroes("{ \"uid\": 1, \"hero_index\": 306, \"level\": 30 }, { \"uid\": 2, \"hero_index\": 680, \"level\": 10 }",
			"{ \"money\": 900000, \"attack_stone\": 100, \"convert_hero_stone.delete_uid\": 1, \"convert_hero_stone.new_hero\": { \"item_uid\": 4, \"item_id\": 676, \"level\": 1 }, " +
			"\"convert_hero_stone.use_money\": 800000, \"convert_hero_stone.use_stone\": 100 }"),
			"tap " + Info + "/ButtonGroup/Btn_Convert", "wait 1", "tap " + convert + "/btnHelp", "show", "tap " + convert + "/Btn_Convert", "wait 1", "show",
			"tap UI Root/Camera/window(CommonBox)/MessagingPanel/BtnMessagingOk", "wait 3", "show", GachaClose, "wait 2", "show");
		string[] shows = Shows(output);

		// A grade-6 hero costs 100 stones of its type and 800,000 gold, after a warning.
		Assert.Contains(convert + "/BG_2/Slot(Clone)/Slot_Item/amount\tlabel: 100", shows[0]);
		Assert.Contains(convert + "/BG_NeedGold/value\tlabel: 800,000", shows[0]);
		Assert.Contains("MessagingArea/Text\tlabel: " + LanguageManager.GetText("UiText_293"), shows[1]);
		// CONVERT_HERO_STONE: hero 1 became hero 4, another grade-6 hero, shown in the result.
		Assert.Contains("List/CharConvert(Clone)/Result/highUI/Item/InfoChar/LabelName\tlabel: Wooikhan", output);
		Assert.Contains(List + "/Icon\tsprite: Wooikhan_06", shows[2]);
		Assert.DoesNotContain(List + "/Icon\tsprite: Hansinwoo_06", shows[2]);
		Assert.Contains(convert + "/BG_StoneInven/Stone_Attack/value\tlabel: 0", shows[2]);
		Assert.Contains("TOP_Goods/Text\tlabel: 100,000", shows[2]);
		Assert.Contains("GLink: article 136", output);
	}

	[Fact]
	public void SkillStrengthenRaisesTheSkill()
	{
		string skill = Window + "/Menu/OnSkillStrengthen";
		var (output, _) = Play(acc =>
		{
			acc["skill_scroll"] = 5;
			acc["hero_skill_enchant.use_gold"] = 1000;
			acc["hero_skill_enchant.use_skill_scroll"] = 1;
		}, "tap " + Info + "/ButtonGroup/Btn_SkillEnchant", "wait 1", "show", "tap " + skill + "/BtnOK", "wait 1", PopupOk, "wait 2", "show");

		// Hero 1's one skill, level 0: the first step costs 1 scroll and 1,000 gold.
		Assert.Contains(skill + "/InfoBefore/LabelName\tlabel: Lv 0", output);
		Assert.Contains(skill + "/Cost_Gold/LabelGold\tlabel: 1,000", output);
		// HERO_SKILL_ENCHANT: level 1, the next step priced; the scrolls shown at the top spent.
		Assert.Contains(skill + "/InfoBefore/LabelName\tlabel: Lv 1", output);
		Assert.Contains(skill + "/Cost_Gold/LabelGold\tlabel: 2,000", output);
		Assert.Contains(skill + "/SlotGroup/Slot(Clone)/Slot_Skill/str\tlabel: +1", output);
		Assert.Contains("TOP_Goods/Text\tlabel: 4", output);
	}

	[Fact]
	public void CombinationRecipeUsesTheHeroesItNames()
	{
		string recipe = "UI Root/Camera_InGame/window(combination)(Clone)/ScrollView/Grid/CombinationSlot(Clone)";
		string tabs = "UI Root/Camera_InGame/window(combination)(Clone)/Menu/Toggle_";
		// Hero 3 is in the main deck, so the list holds it first.
		var (output, _) = Play(acc =>
		{
			acc["data_hero.hero_list"] = JsonNode.Parse("[{ \"uid\": 1, \"hero_index\": 300, \"level\": 30 }, { \"uid\": 2, \"hero_index\": 680, \"level\": 10 }, { \"uid\": 3, \"hero_index\": 670, \"level\": 10 }]");
			acc["TeamInfo"] = JsonNode.Parse("[{ \"team_idx\": 1, \"leader_uid\": 3, \"hero_list\": [3, 0, 0, 0] }]");
			acc["combination_hero.use_item"] = JsonNode.Parse("[{ \"item_id\": 2, \"item_cnt\": 10000 }]");
		}, "tap " + Info + "/ButtonGroup/Btn_Combination", "wait 2", "tap UI Root/Camera_InGame/window(combination)(Clone)/Btn_Help", "show", "tap " + tabs + "3", "wait 1", "show", "tap " + tabs + "2", "wait 1", "show",
			"tap " + recipe + "/ButtonCombination", "wait 2",
			"tap " + List + "#1", "tap " + List + "#2", "tap " + List + "#3", "wait 1", "show",
			"tap " + Window + "/Menu/OnCharacterCombination/Btn_Select", "wait 1", "tap UI Root/Camera/window(CommonBox)/MessagingPanel/BtnMessagingOk", "wait 5", "show");

		// COMBINATION_LIST: the recipe, grade-6 Hansinwoo of a level-30 Hansinwoo, any level-10 hero and 10,000 gold.
		Assert.Contains(recipe + "/Reward/Face\tsprite: Hansinwoo_06", output);
		Assert.Contains(recipe + "/Char0/Level\tlabel: LV.30", output);
		Assert.Contains(recipe + "/Goods0/Amount\tlabel: x10,000", output);
		// The defence tab holds no recipe, the attack tab this one.
		string[] shows = Shows(output);
		Assert.DoesNotContain(recipe, shows[1]);
		Assert.Contains(recipe + "/Reward/Face\tsprite: Hansinwoo_06", shows[2]);
		// A deck hero is refused; the other two fill the recipe.
		Assert.Contains("text : " + LanguageManager.GetText("UiText_270"), output);
		Assert.Contains("OnCharacterCombination/SlotWidget/Slot_Mat1/Face\tsprite: Fedor_01", output);
		// COMBINATION_HERO: the gold is spent and the hero comes by mail.
		Assert.Contains("MessagingArea/Text\tlabel: " + LanguageManager.GetText("UiText_282"), output);
		Assert.Contains("TOP_Goods/Text\tlabel: 390,000", output);
		Assert.Contains("GLink: article 139", output);
	}

	[Fact]
	public void ImproveLearnsChangesAndTakesAMailedVoucher()
	{
		const string Lab = "UI Root/Camera_InGame/window(improve)(Clone)";
		const string Study = Lab + "/BG_Left/ScrollView/grid/ImproveSlot(Clone)";
		const string Mail = "UI Root/Camera_InGame/window(present)(Clone)";
		var (output, account) = Play(Heroes("{ \"uid\": 1, \"hero_index\": 306, \"level\": 30, \"enchant_lv\": 5 }, { \"uid\": 2, \"hero_index\": 306, \"level\": 1 }",
			"{ \"hero_remodeling.use_hero_uid\": 2, \"hero_remodeling.use_item\": [{ \"item_id\": 2, \"item_cnt\": 10000 }, { \"item_id\": 1, \"item_cnt\": 10 }], " +
			"\"remodeling_change.use_item\": [{ \"item_id\": 2, \"item_cnt\": 5000 }, { \"item_id\": 1, \"item_cnt\": 5 }], " +
			"\"get_post_list.post_info\": [{ \"post_uid\": 7, \"send_nick\": \"GM\", \"item_id\": 4001, \"category\": 401, \"count\": 1, \"mail_type\": 0, \"remain_time\": 86400, \"msg\": \"\" }] }"),
			// Learn the first study with hero 2 as material, then swap it for the second.
			"tap " + Info + "/ButtonGroup/Btn_IMPROVE", "wait 2", "tap " + Lab + "/BG_Left/btn_help", "tap " + Study + "#1", "tap " + Lab + "/BG_Right/ScrollView/grid/Slot(Clone)#1", "show",
			"tap " + Lab + "/Btn_Improve", "wait 1", PopupOk, "wait 2", "show",
			"tap " + Study + "#1", "tap " + Lab + "/Btn_ImproveChange", "wait 1", "tap UI Root/Camera/window(CommonBox)/MessagingPanel/BtnMessagingOk", "wait 1",
			"tap " + Study + "#2", "tap " + Lab + "/Btn_Improve", "wait 1", PopupOk, "wait 2", "show",
			// A mailed voucher teaches the first study to a hero it offers.
			"tap UI Root/Camera/TopArea/TOP_Present", "wait 1", "tap " + Mail + "/Menu/Toggle_Items", "wait 1",
			"tap " + Mail + "/ScrollView/Grid/PresentChild(Clone)/ButtonReceive", "wait 2", "tap " + Study + "#1", "tap " + Lab + "/Btn_Improve", "wait 1", PopupOk, "wait 2");
		string[] shows = Shows(output);

		Assert.Contains(Lab + "/ImproveMaterial/BG_Material_1/lb_value\tlabel: 10,000", shows[0]);
		// HERO_REMODELING: the study learnt; the material hero and the goods spent.
		Assert.Contains(Study + "/Level\tlabel: Lv.1", shows[1]);
		Assert.DoesNotContain(Lab + "/BG_Right/ScrollView/grid/Slot(Clone)/Icon\tsprite: Hansinwoo_06", shows[1]);
		Assert.Contains("TOP_Goods/Text\tlabel: 390,000", shows[1]);
		// REMODELING_CHANGE: the second study holds the level now, for the exchange price.
		Assert.Contains(Study + "/Level\tlabel: \n" + Study + "/Level\tlabel: Lv.1", shows[2]);
		Assert.Contains("TOP_Goods/Text\tlabel: 385,000", shows[2]);
		// GET_POST_IMPROVE_ITEM: the voucher is spent, its post gone.
		Assert.Contains("text : " + LanguageManager.GetText("ToastMsg.0021"), output.Substring(output.IndexOf("GET_POST_IMPROVE_ITEM")));
		Assert.Empty(account["get_post_list.post_info"].AsArray());
		Assert.Contains("GLink: article 140", output);
	}

	// A mailed voucher while no hero can take it (none at the highest enchant): the lab opens for the
	// voucher with nothing to pick.
	[Fact]
	public void MailedVoucherWithNoHeroToTakeItOpensAnEmptyLab()
	{
		const string Lab = "UI Root/Camera_InGame/window(improve)(Clone)";
		const string Mail = "UI Root/Camera_InGame/window(present)(Clone)";
		var (output, _) = Play(Heroes("{ \"uid\": 1, \"hero_index\": 306, \"level\": 1 }",
			"{ \"get_post_list.post_info\": [{ \"post_uid\": 7, \"send_nick\": \"GM\", \"item_id\": 4001, \"category\": 401, \"count\": 1, \"mail_type\": 0, \"remain_time\": 86400, \"msg\": \"\" }] }"),
			"tap UI Root/Camera/TopArea/TOP_Present", "wait 1", "tap " + Mail + "/Menu/Toggle_Items", "wait 1",
			"tap " + Mail + "/ScrollView/Grid/PresentChild(Clone)/ButtonReceive", "wait 2", "show");

		Assert.Contains(Lab + "/BG_Right/lb_title\tlabel: " + LanguageManager.GetText("Lab.sys.27"), output);
		Assert.DoesNotContain(Lab + "/BG_Right/ScrollView/grid/Slot(Clone)/", output);
	}

	[Fact]
	public void DecomposeTheFreeLowHeroes()
	{
		// Heroes 1-3 are in the main deck; 4 and 5 are free, 6 is locked.
		var (output, _) = Play(acc =>
		{
			acc["data_hero.hero_list"].AsArray().Add(JsonNode.Parse("{ \"uid\": 4, \"hero_index\": 300, \"level\": 1 }"));
			acc["data_hero.hero_list"].AsArray().Add(JsonNode.Parse("{ \"uid\": 5, \"hero_index\": 680, \"level\": 1 }"));
			acc["data_hero.hero_list"].AsArray().Add(JsonNode.Parse("{ \"uid\": 6, \"hero_index\": 670, \"level\": 1, \"is_lock\": true }"));
			acc["character_decomposition.money"] = 200;
		}, "tap " + Info + "/ButtonGroup/SellButton", "wait 1", "tap " + Window + "/Menu/OnSell/Button_AutoRegister", "wait 1", "show",
			"tap " + Window + "/Menu/OnSell/Button_Sell", "wait 1", PopupOk, "wait 2", "show");
		string[] shows = Shows(output);

		// Only the two free heroes are listed; the auto register takes them, sold for 100 gold each.
		Assert.Equal(new[] { "Hansinwoo_01", "Fedor_01" }, shows[0].Split('\n').Where(l => l.StartsWith(List + "/Icon\t")).Select(l => l.Split("sprite: ")[1]));
		Assert.Contains(Window + "/Menu/OnSell/LabelCount\tlabel: 2/10", shows[0]);
		Assert.Contains(Window + "/Menu/OnSell/LabelMoney\tlabel: 200", shows[0]);
		// CHARACTER_DECOMPOSITION: they are gone, their price paid.
		Assert.Contains("UnderPanel/Btn_Extend/value\tlabel: 4/100", shows[1]);
		Assert.DoesNotContain(List + "/Icon\t", shows[1]);
		Assert.Contains("TOP_Goods/Text\tlabel: 400,200", shows[1]);
		Assert.Contains(Window + "/Menu/OnSell/LabelCount\tlabel: 0/10", shows[1]);
	}
}
