using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Noblesse.Tests;
using Xunit;

// Jobs 25-31: costumes, account skills, hero codex, collections, bloodstones and soul weapons, played from
// the start into the lobby as the account of state-lobby.json with the heroes and items each job needs.
public class ItemTests
{
	// The lobby account with changes, written as the run's server state; returns the player's output.
	static string Lobby(string dir, Action<JsonObject> change, params string[] script)
	{
		JsonNode state = JsonNode.Parse(File.ReadAllText(Path.Combine(GameRun.Root, "stubs", "Servers", "state-lobby.json")));
		change(state["accounts"][0].AsObject());
		File.WriteAllText(Path.Combine(dir, "server-state.json"), state.ToJsonString());
		GameRun.SignInLobbyMember(dir);
		return GameRun.Play(dir, "server-state.json", GameRun.ToLogin.Concat(new[] { "tap Login/SdkLoginPanel/Button", "wait 8" }).Concat(script).ToArray());
	}

	// The listing of each "show", in order: its object lines come in path order, so a path that sorts
	// before the one above starts the next listing.
	static List<string> Shows(string output)
	{
		var shows = new List<string>();
		string last = null;
		foreach (string line in output.Split('\n'))
		{
			if (!line.Contains('\t') || !(line.StartsWith("UI Root/") || line.StartsWith("Lobby/") || line.StartsWith("NativeManager/")))
				continue;
			string path = line.Substring(0, line.IndexOf('\t'));
			if (last == null || string.CompareOrdinal(path, last) < 0)
				shows.Add("");
			shows[shows.Count - 1] += line + "\n";
			last = path;
		}
		return shows;
	}

	// An awakened hero (table 2501, group 300) leads the main team, so the hero window opens on it.
	static void AwakenedLeader(JsonObject account, int level = 10, int enchant = 0)
	{
		account["data_hero.hero_list"].AsArray().Add(new JsonObject { ["uid"] = 4, ["hero_index"] = 2501, ["level"] = level, ["enchant_lv"] = enchant });
		account["TeamInfo"] = JsonNode.Parse("[ { \"team_idx\": 1, \"leader_uid\": 4, \"hero_list\": [ 4, 2, 3, 0 ] } ]");
	}

	[Fact]
	public void BoughtCostumeIsWornByItsHero()
	{
		string shop = "UI Root/Camera_InGame/window(shop)(Clone)/";
		string costume = "UI Root/Camera_InGame/window(costume)(Clone)/";
		string output = Lobby(GameRun.NewDataDir(), account =>
		{
			AwakenedLeader(account);
			// What the server grants for the purchase (it computes no rewards).
			account["buy_shop.use_value"] = 100;
			account["buy_shop.reward_list"] = JsonNode.Parse("[ { \"item_id\": 3002, \"item_cnt\": 1, \"costume_index\": 3002 } ]");
		}, "tap UI Root/Camera_InGame/UnderArea/Lobby_Character", "wait 2",
			"tap UI Root/Camera_InGame/window(character)(Clone)/Menu/OnCharacterInfo/HighUI/costume", "wait 2",
			// The unowned limited costume's button leads to the shop (its first opening shows the contract tab).
			"tap " + costume + "CostumeList/ScrollView/Grid/Child(Clone)", "wait 1", "tap " + costume + "CostumeList/Btn_Equip", "wait 2",
			"tap " + shop + "Menu/Tap_CostumeShop", "wait 1", "tap " + shop + "CostumeShop/CostumeInvenScrollUI/ScrollView/Grid/Child_CostumeShop(Clone)", "wait 1",
			"tap UI Root/Camera/LobbyPopupBox/BG_Round_100/Btn_Right", "wait 2",
			// Back closes the package offer the shop shows, then the shop, back to the costume window.
			"tap UI Root/Camera/TopArea/TOP_Title/btnClose", "wait 2", "tap UI Root/Camera/TopArea/TOP_Title/btnClose", "wait 2",
			"tap " + costume + "CostumeList/ScrollView/Grid/Child(Clone)", "wait 1", "tap " + costume + "CostumeList/Btn_Equip", "wait 2", "show");

		// Bought for 100 rubies from the costume window's way to the shop, the limited costume is owned after
		// COSTUME_INFO (no lock) and worn after COSTUME_WEAR.
		Assert.Contains("UI Root/Camera/TopArea/TOP_Cash/Text\tlabel: 900", output);
		Assert.Contains(costume + "CostumeList/ScrollView/Grid/Child(Clone)/Name\tlabel: Hansinwoo Limited", output);
		Assert.Contains(costume + "CostumeList/ScrollView/Grid/Child(Clone)/Ribon\tsprite: Ribon_Equip", output);
		Assert.DoesNotContain(costume + "CostumeList/ScrollView/Grid/Child(Clone)/Lock", output);
		Assert.DoesNotContain(costume + "CostumeList/ScrollView/Grid/Child/Ribon", output);
	}

	[Fact]
	public void AccountSkillIsSwappedAndLearned()
	{
		string window = "UI Root/Camera_InGame/window(accountSkill)(Clone)/";
		string firstSlot = "tap " + window + "SlotParent/ScrollView/grid/childSkill(Clone)(Clone)/Slot(Clone)";
		string confirm = "tap UI Root/Camera/LobbyPopupBox/BG_Round_100/Btn_Right";
		string dir = GameRun.NewDataDir();
		string output = Lobby(dir, account =>
		{
			// Attack skills 2601 and 2602 share a tier (each the other's change skill), 2602 learned; so do
			// defence skills 2603 and 2604, none learned. Learning costs 100 gold and a scroll.
			account["attack_skill"] = JsonNode.Parse("[ 2602 ]");
			account["skill_scroll"] = 5;
			account["add_player_skill.use_list"] = JsonNode.Parse("[ { \"goods_id\": 2, \"goods_value\": 100 }, { \"goods_id\": 1201, \"goods_value\": 1 } ]");
		}, "tap UI Root/Camera/TopArea/TOP_Profile/AccountSkillButton", "wait 2", "tap " + window + "btnHelp",
			firstSlot, "wait 1", confirm, "wait 2", firstSlot, "wait 1", "show",
			"tap " + window + "Toggle_Defence", "wait 1", firstSlot, "wait 1", confirm, "wait 2", "show");

		// 2601 replaced 2602 (CHANGE_PLAYER_SKILL): tapped again it is learned and asks nothing. 2603 was
		// learned (ADD_PLAYER_SKILL), paid for, and kept as the PvE choice of its tier.
		int changed = output.IndexOf(noblesse.Request.Command.CHANGE_PLAYER_SKILL + " recv success");
		Assert.True(changed > 0);
		Assert.DoesNotContain("LobbyPopupBox/Widget", output.Substring(changed, output.IndexOf("Exception: ADD_PLAYER_SKILL") - changed));
		Assert.Contains("UI Root/Camera/TopArea/TOP_Goods/Text\tlabel: 399,900", output);
		Assert.Contains(window + "Material_Background/Material_Count\tlabel: 4", output);
		Assert.Contains("\"PVE_Defence_1\":\"2603\"", File.ReadAllText(Path.Combine(dir, "PlayerPrefs.json")));
		Assert.Contains("GLink: article 112", output);	// the help button's page
	}

	[Fact]
	public void CodexShowsHeroesBySeasonAtTheChosenLevel()
	{
		string codex = "UI Root/Camera_InGame/Panel(CharCodex)(Clone)/highui/";
		string output = GameRun.Lobby("tap UI Root/Camera_InGame/UnderArea/Lobby_Codex", "wait 3",
			"tap " + codex + "AddInfo/NumericStepper (1)/btnDown", "tap " + codex + "AddInfo/NumericStepper (2)/btnUp", "wait 1", "show",
			"tap " + codex + "Grid/Season2", "wait 1", "show");
		string[] shows = output.Split("GET_EVENT_LIST recv success")[1].Split(codex + "Scroll View/Grid/Item/Type");

		// Season 1: Seeker (4 of 5 stars) at level 40 - 2 and +1: (50 + 2 * 37) * 1.06 attack.
		Assert.Contains(codex + "CharDesc/LabelDesc\tlabel: Seeker of the first season", shows[0]);
		Assert.Contains(codex + "AddInfo/NumericStepper (1)/Label\tlabel: [i]38", shows[0]);
		Assert.Contains(codex + "CharInfoPopup/Base/Slider_ATK/value\tlabel: 131", shows[0]);
		Assert.Contains(codex + "CharInfoPopup/Rank/Star3\tsprite: Star_Full", shows[0]);
		Assert.Contains(codex + "CharInfoPopup/Rank/Star4\tsprite: Star_Empty", shows[0]);
		// Season 2: Warden, shown at its top level with the same enchantment.
		Assert.Contains(codex + "CharDesc/LabelDesc\tlabel: Warden of the second season", shows[1]);
		Assert.Contains(codex + "AddInfo/NumericStepper (1)/Label\tlabel: [i]40", shows[1]);
		Assert.Contains(codex + "CharInfoPopup/Base/Slider_ATK/value\tlabel: 42", shows[1]);
	}

	[Fact]
	public void CollectedHeroesEarnTheCollectionReward()
	{
		string window = "UI Root/Camera_InGame/window(collection)(Clone)/";
		string output = GameRun.Lobby(
			"tap UI Root/Camera_InGame/UnderArea/Lobby_Collection", "wait 3", "tap " + window + "Btns/btn_reward_collection", "wait 3", "show");

		// The login reported the heroes' groups (SET_COLLECTION); collection 2801 (groups 300 and 670) is
		// complete, and its reward (COLLECTION_REWARD: its table row's 50 rubies) is shown and added.
		Assert.Contains(window + "ScrollView_Menu/Grid/MenuChild/lb_collectionRate\tlabel: 100%(2/2)", output);
		Assert.Contains(window + "Reward/CollectSlots/Slider/Label\tlabel: 100%", output);
		Assert.Contains("UI Root/Camera/LobbyPopupBox/Widget/Widget_Type9/lbName\tlabel: Rubyx50", output);
		Assert.Contains("UI Root/Camera/TopArea/TOP_Cash/Text\tlabel: 1,050", output);
	}

	const string Hero = "UI Root/Camera_InGame/window(character)(Clone)/Menu/OnCharacterInfo/HighUI/";
	const string Stones = "UI Root/Camera_InGame/window(character)(Clone)/Background_StoneScroll/";
	const string Confirm = "tap UI Root/Camera/LobbyPopupBox/BG_Round_100/Btn_Right";

	[Fact]
	public void BloodstoneIsEquippedReleasedAndTheInventoryExtended()
	{
		List<string> shows = Shows(Lobby(GameRun.NewDataDir(), account =>
		{
			// A red attack stone (2901) and a blue defence stone (2902) of set 1 in the inventory.
			account["data_bloodstone.item_list"] = JsonNode.Parse("[ { \"item_uid\": 101, \"item_id\": 2901 }, { \"item_uid\": 102, \"item_id\": 2902 } ]");
			// What the server answers to the extension (it computes no prices).
			account["inven_extend.inven_max"] = 104;
			account["inven_extend.use_cash"] = 300;
		}, "tap UI Root/Camera_InGame/UnderArea/Lobby_Character", "wait 3",
			"tap " + Hero + "BloodStoneBox/StoneObject/Slot(Clone)(Clone)", "wait 2", "tap " + Stones + "ScrollView/Grid/0", "wait 2",
			"tap " + Hero + "SelectStoneBox/Button", "wait 1", Confirm, "wait 3", "show",
			"tap " + Hero + "BloodStoneBox/StoneObject/Slot(Clone)(Clone)", "wait 2", "tap " + Hero + "EquipStoneBox/Button", "wait 1", Confirm, "wait 3", "show",
			"tap " + Hero + "BloodStoneBox/StoneObject/Slot(Clone)(Clone)", "wait 2", "tap " + Stones + "ScrollView/Grid/2", "wait 2",
			"tap " + Hero + "SelectStoneBox/Button", "wait 1", Confirm, "wait 3",
			"tap " + Hero + "BloodStoneBox/Btn_AllRemove", "wait 1", Confirm, "wait 3", "show",
			"tap " + Stones + "Panel/underButton/Button_Extend", "wait 1", Confirm, "wait 3", "show"));

		// EQUIP_ITEM: the red stone sits in the hero's first slot and leaves the inventory.
		Assert.Contains(Hero + "BloodStoneBox/StoneObject/Slot(Clone)(Clone)/Icon\tsprite: Stone_2901", shows[0]);
		Assert.Contains(Stones + "Panel/underButton/value\tlabel: 1/100", shows[0]);
		// EQUIP_ITEM (removal): back in the inventory, as the item the server names.
		Assert.DoesNotContain(Hero + "BloodStoneBox/StoneObject/Slot(Clone)(Clone)/Icon\tsprite: Stone_2901", shows[1]);
		Assert.Contains(Stones + "ScrollView/Grid/2/Icon\tsprite: Stone_2901", shows[1]);
		Assert.Contains(Stones + "Panel/underButton/value\tlabel: 2/100", shows[1]);
		// Equipped again, then EQUIP_ITEM_ALL_RELEASE: back in the inventory.
		Assert.DoesNotContain(Hero + "BloodStoneBox/StoneObject/Slot(Clone)(Clone)/Icon\tsprite: Stone_2901", shows[2]);
		Assert.Contains(Stones + "Panel/underButton/value\tlabel: 2/100", shows[2]);
		// INVEN_EXTEND: 104 slots for 300 rubies.
		Assert.Contains(Stones + "Panel/underButton/value\tlabel: 2/104", shows[3]);
		Assert.Contains("UI Root/Camera/TopArea/TOP_Cash/Text\tlabel: 700", shows[3]);
	}

	[Fact]
	public void BloodstoneIsStrengthenedEvolvedReforgedAndSpeciallyStrengthened()
	{
		string enchant = "UI Root/Camera_InGame/window(character)(Clone)/Menu/BloodStoneEnchant/";
		string evolution = "UI Root/Camera_InGame/window(character)(Clone)/Menu/BloodStone_Evolution/";
		string craft = "UI Root/Camera_InGame/window(character)(Clone)/Menu/Craft/";
		string[] stone = { "tap " + Stones + "ScrollView/Grid/0", "wait 2" };
		string[] talk = Enumerable.Repeat("tap UI Root/window(Dialogue)(Clone)/Collider", 3).ToArray();	// a first-time introduction
		string[] strengthen = { "wait 3", "tap " + enchant + "Button_Strengthen", "wait 1", Confirm, "wait 8", "show" };
		string output = Lobby(GameRun.NewDataDir(), account =>
		{
			// Gold stone 3003 (grade S, +4) and star stone 3004 (SS, +5) with three options each, and two
			// blue stones as material; what the server answers to each step (it computes no results).
			account["money"] = 300000;
			account["honor_point"] = 20000;
			account["data_bloodstone.item_list"] = JsonNode.Parse("[ { \"item_uid\": 301, \"item_id\": 3003, \"enchant_lv\": 4, \"option_list\": [ 3001, 3002, 3003 ] }, " +
				"{ \"item_uid\": 302, \"item_id\": 2902 }, { \"item_uid\": 303, \"item_id\": 3004, \"enchant_lv\": 5, \"option_list\": [ 3001, 3002, 3003 ] }, { \"item_uid\": 304, \"item_id\": 2902 } ]");
			foreach ((string key, string value) in new[] { ("enchant_equip_item.enchant_lv", "5"), ("enchant_equip_item.use_honor", "400"),
				("evolution_equip_item.next_index", "3004"), ("evolution_equip_item.use_honor", "5000"), ("evolution_equip_item.add_option", "[ 3001, 3002, 3003 ]"),
				("equip_option_change.option_list", "[ 3004, 3005, 3003 ]"), ("equip_enchant_main.enchant_lv", "1"), ("equip_enchant_main.use_honor", "500") })
				account[key] = JsonNode.Parse(value);
		}, new[] { "tap UI Root/Camera_InGame/UnderArea/Lobby_Character", "wait 3", "tap " + Hero + "BloodStoneBox/StoneObject/Slot(Clone)(Clone)", "wait 2" }
			.Concat(stone).Concat(new[] { "tap " + Hero + "SelectStoneBox/Button (1)", "wait 2" }).Concat(talk)
			.Concat(new[] { "tap " + Stones + "ScrollView/Grid/1" }).Concat(strengthen)
			.Concat(stone).Concat(new[] { "tap " + Hero + "SelectStoneBox/Button (1)", "wait 2" }).Concat(talk)
			.Concat(new[] { "tap " + evolution + "Background/help", "tap " + evolution + "Button_Evolution", "wait 1", Confirm, "wait 3", "show", "tap UI Root/Camera_InGame/Window(PopupGacha)(Clone)/btnClose", "wait 2" })
			.Concat(stone).Concat(new[] { "tap " + Hero + "SelectStoneBox/Button (2)", "wait 2", "tap " + craft + "sp_stoneInfo/btn_ChangeBasicKind", "tap " + craft + "btn_craft", "wait 1",
				"tap UI Root/Camera/window(CommonBox)/MessagingPanel/BtnMessagingOk", "wait 3", "show", "tap " + craft + "Btn_Close", "wait 2",
				"tap " + Stones + "ScrollView/Grid/2", "wait 2", "tap " + Hero + "SelectStoneBox/Button (1)", "wait 2", "tap " + Stones + "ScrollView/Grid/3" }).Concat(strengthen).ToArray());
		List<string> shows = Shows(output);

		// ENCHANT_EQUIP_ITEM: the gold stone reaches +5 and its material is used up.
		Assert.Contains(Stones + "ScrollView/Grid/0/Slot_Item/str\tlabel: +5", shows[0]);
		Assert.DoesNotContain(Stones + "ScrollView/Grid/1/", shows[0]);
		// EVOLUTION_EQUIP_ITEM: it becomes the star stone.
		Assert.Contains(evolution + "Button_Evolution/Label\tlabel: " + LanguageManager.GetText("DefaultLocal_34"), shows[1]);
		Assert.Contains("List/itemGet(Clone)/Result/highUI/Item/InfoItem/LabelName\tlabel: Star Stone", shows[1]);
		Assert.Contains(Stones + "ScrollView/Grid/0/Icon\tsprite: Stone_3004", shows[2]);
		// EQUIP_OPTION_CHANGE: new sub options (3004: defence 8, 3005: health 80) for 200,000 gold.
		Assert.Contains(craft + "tr_afterOption/lb_subOption_1\tlabel: [BCFF00]" + LanguageManager.GetText("Stat.103") + "[-] : [E6DFB9]8[-]", shows[2]);
		Assert.Contains(craft + "tr_afterOption/lb_subOption_2\tlabel: [BCFF00]" + LanguageManager.GetText("Stat.101") + "[-] : [E6DFB9]80[-]", shows[2]);
		Assert.Contains("UI Root/Camera/TopArea/TOP_Goods/Text\tlabel: 100,000", shows[2]);
		// EQUIP_ENCHANT_MAIN: the other star stone (+5) gets special enchantment +1; all for 400 + 5,000 + 500 honour.
		Assert.Contains(enchant + "BG_1/Slot(Clone)/Slot_Item/SpecialStr/str\tlabel: +1", shows[3]);
		Assert.Contains("UI Root/Camera/TopArea/TOP_Goods/Text\tlabel: 14,100", shows[3]);
		Assert.Contains("GLink: article 143", output);	// the evolution's help page
	}

	[Fact]
	public void SoulWeaponIsEquippedStrengthenedUpgradedAndSold()
	{
		string window = "UI Root/Camera_InGame/window(SubWeaponEquip)(Clone)/";
		string grid = "tap " + window + "Background_StoneScroll/ScrollView/Grid/";
		string output = Lobby(GameRun.NewDataDir(), account =>
		{
			// The leader, awakened, +5 and level 40, may hold a soul weapon; four iron blades (3101, grade D),
			// the last at +5. What the server answers to each step (it computes no results).
			AwakenedLeader(account, 40, 5);
			account["honor_point"] = 20000;
			account["data_soulweapon.item_list"] = JsonNode.Parse("[ { \"item_uid\": 401, \"item_id\": 3101 }, { \"item_uid\": 402, \"item_id\": 3101 }, " +
				"{ \"item_uid\": 403, \"item_id\": 3101 }, { \"item_uid\": 404, \"item_id\": 3101, \"enchant_lv\": 5 } ]");
			foreach ((string key, int value) in new[] { ("enchant_equip_item.enchant_lv", 5), ("enchant_equip_item.use_honor", 100),
				("upgrade_soul_weapon.data_index", 405), ("upgrade_soul_weapon.use_honor", 1000), ("sell_item.money", 1000) })
				account[key] = value;
		}, "tap UI Root/Camera_InGame/UnderArea/Lobby_Character", "wait 3", "tap " + Hero + "SoulWeapon/t (1)/Slot(Clone)(Clone)", "wait 3", "tap " + window + "HelpBtn",
			grid + "0", "wait 1", "tap " + window + "Tab/Btn (1)", "wait 1", "tap UI Root/Camera/window(CommonBox)/MessagingPanel/BtnMessagingOk", "wait 3", "show",
			"tap " + window + "Tab/Btn (2)", "wait 2", grid + "1", "wait 2", "tap " + window + "TabPanel/Strengthen/Btn", "wait 6", "show",
			grid + "3", "wait 1", "tap " + window + "Tab/Btn (2)", "wait 2", grid + "2", "wait 2", "tap " + window + "TabPanel/upgrade/Btn", "wait 3", "show",
			"tap UI Root/Camera_InGame/Window(PopupGacha)(Clone)/btnClose", "wait 2", "show",
			"tap " + window + "Tab/Btn (4)", "wait 2", grid + "0", "wait 1", "tap " + window + "TabPanel/Sell/Button_Sell", "wait 3", "show");
		List<string> shows = Shows(output);

		// EQUIP_ITEM: the first blade goes to the hero's slot.
		Assert.Contains(window + "PanelSlots/slotPos (1)/Slot(Clone)/Icon\tsprite: Weapon_3101", shows[0]);
		Assert.Contains(window + "Background_StoneScroll/Panel/underButton/value\tlabel: 3/100", shows[0]);
		// ENCHANT_EQUIP_ITEM: with the second blade as material it reaches +5 for 100 honour.
		Assert.Contains(window + "TabPanel/info/Slot (1)/str\tlabel: +5", shows[1]);
		Assert.Contains(window + "Background_StoneScroll/Panel/underButton/value\tlabel: 2/100", shows[1]);
		Assert.Contains("UI Root/Camera/TopArea/TOP_Goods/Text\tlabel: 19,900", shows[1]);
		// UPGRADE_SOUL_WEAPON: the +5 blade in the bag, with the third as material, becomes a steel blade.
		Assert.Contains("List/itemGet(Clone)/Result/highUI/Item/InfoItem/LabelName\tlabel: Steel Blade", shows[2]);
		Assert.Contains(window + "Background_StoneScroll/ScrollView/Grid/0/Icon\tsprite: Weapon_3102", shows[3]);
		Assert.Contains(window + "Background_StoneScroll/Panel/underButton/value\tlabel: 1/100", shows[3]);
		Assert.Contains("UI Root/Camera/TopArea/TOP_Goods/Text\tlabel: 18,900", shows[3]);
		// SELL_ITEM: the steel blade is sold.
		Assert.Contains(window + "Background_StoneScroll/Panel/underButton/value\tlabel: 0/100", shows[4]);
		Assert.Contains("GLink: article 191", output);	// the help page
	}
}
