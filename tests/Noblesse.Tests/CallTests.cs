/*
 * Exercises single client calls directly in the test process, one at a time, without the server
 * processes that the other test files start. Tests that save or read options, alarms or purchases
 * first point the engine's persistent data at a fresh temp folder through NewData, so nothing
 * carries over from an earlier test. Settings are changed the way the settings screen changes
 * them, through Toggle, which goes via the system tab's click handler. Each test then checks what
 * the client stored or applied: engine settings, the alarms recorded by PPPlugController, loader
 * tables or LanguageManager texts.
 */
using System.Text;
using System.Text.Json.Nodes;
using AssetBundles;
using PmangPlus.Unity;
using SimpleJSON;
using UnityEngine;
using Xunit;
using ITEM_TYPE = NobDefine.ITEM_TYPE;
using STAT = NobDefine.CHAR_STAT_TYPE;

namespace Noblesse.Tests;

/// <summary>The client's calls and background jobs: filters, hashing, patch-file crypto, SDK replies, local
/// push alarms, anti-cheat values, options, localisation, clipboard and table loading.</summary>
public class CallTests
{
	/// <summary>
	/// Returns the new folder as well as installing it, so a test can later point the engine back
	/// at it and read what was saved there.
	/// </summary>
	static string NewData()
	{
		string dir = GameRun.NewDataDir();
		EngineHost.PersistentDataPath = dir;
		return dir;
	}

	// A toggle of the settings' system tab: the option is set, saved and applied.
	static void Toggle(OptionManager.Group group, int value)
	{
		// The toggle only carries a group and a value; the system tab reads both from the clicked
		// object, then sets, saves and applies the option.
		SettingToggleValue toggle = new GameObject().AddComponent<SettingToggleValue>();
		toggle.m_group = group;
		toggle.m_value = value;
		new GameObject().AddComponent<SettingTabSystem>().OnClickSettingBtn(toggle.gameObject);
	}

	[Theory]
	[InlineData("오늘 던전 같이 가실 분", true, true)]
	[InlineData("이 10창년아", false, false)]
	[InlineData("하급변이체", true, false)]
	public void ProfanityFilterChecksChatAndNames(string text, bool chatOk, bool nameOk)
	{
		// The third sample passes the chat check but fails the name check, so names are held to a
		// stricter list than chat.
		Assert.Equal(chatOk, ProfanityFilter.validate(text));
		Assert.Equal(nameOk, ProfanityFilter.validateName(text));
	}

	[Fact]
	public void Md5OfFileAndMemoryAgree()
	{
		string path = Path.Combine(GameRun.NewDataDir(), "bin");
		File.WriteAllText(path, "abc");
		Assert.Equal("900150983CD24FB0D6963F7D28E17F72", MD5Hash.GetInstance().GetHashCode(path));
		Assert.Equal("900150983CD24FB0D6963F7D28E17F72", MD5Hash.GetInstance().GetHashCodeInMemory(Encoding.UTF8.GetBytes("abc")));
		// An unreadable file yields an empty string rather than an exception.
		Assert.Equal("", MD5Hash.GetInstance().GetHashCode(path + ".missing"));
	}

	[Fact]
	public void PatchLineRoundTripsThroughDesAndBase64()
	{
		string line = "table/bin#900150983CD24FB0D6963F7D28E17F72#3#TableChunkData#00";
		// The ciphertext must not show the plain path, and decrypting with the same key must give
		// back the exact line.
		string stored = SecurityManager.Encrypt(AssetBundleDefine.key, line);
		Assert.DoesNotContain("table", stored);
		Assert.Equal(line, SecurityManager.Decrypt(AssetBundleDefine.key, stored));
		// A damaged line reads as empty, so the downloader takes the patch date as changed.
		Assert.Equal("", SecurityManager.Decrypt(AssetBundleDefine.key, "not a patch line"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void PurchaseReplyIsReadAsTheShopReadsIt(bool paid)
	{
		NewData();
		// The flag is part of the product id, so the paid case's entry in PaidSkus cannot make the
		// unpaid case look paid.
		string sku = "calltests.gem." + paid;
		if (paid)
			PPPlugController.PaidSkus.Add(sku);
		string reply = null;
		PPPlugController.Instance.Purchase(sku, new PPEventHandler(msg => reply = msg, msg => reply = msg));
		// Advances the engine so that the reply has reached the handler before it is parsed.
		EngineHost.Run(0.1f);

		// EventLobbyShop.OnRecivePurchase
		JSONNode node = JSONNode.Parse(reply);
		// The shop's Convert reads only the "value" object, so the top-level response code is
		// copied into it first, as the shop does.
		node["value"].Add("response_code", new JSONData(node["response_code"].AsInt));
		EventLobbyShop.PPPurchaseData data = new EventLobbyShop.PPPurchaseData();
		data.Convert(node["value"]);

		if (paid)
		{
			Assert.Equal(0, data.response_code);
			Assert.Equal(sku, data.store_product_id);
			Assert.False(data.is_already_purchased);
			Assert.Matches("^[0-9]+$", data.pay_id);
			Assert.Matches("^[0-9a-f]{32}$", data.transaction_id);
		}
		else
		{
			Assert.Equal((int)PPError.PLUGIN_ERROR, data.response_code);
			Assert.Equal((int)PluginRet.PP_ERROR_UNPAID, data.result_code);
		}
	}

	[Fact]
	public void StaminaAlarmIsSetUntilFullAndCancelledWhenFull()
	{
		NewData();
		Singleton<OptionManager>.Instance.Init();
		Toggle(OptionManager.Group.push_sdk_night, 1);
		ActionPointData ap = Singleton<WorldData>.Instance.m_playerData.m_ActionPointData;
		// The bar needs 3 more points: the first arrives in 120 s and each of the other two after
		// 300 s, so 120 + 2 × 300 = 720 s until full.
		ap.SetActionPointData(ITEM_TYPE.Stamina_Story, new ActionPointInfo {
			maxCount = 10, curCount = 7, chargeDelayTime = 300, nextChargeTime = (int)Time.realtimeSinceStartup + 120 });
		// Alarm ids are 24005 plus a kind number; the adventure test below uses 24005 + 3.
		int id = 24005 + (int)ITEM_TYPE.Stamina_Story;

		LocalPushShooter.ShootEnergy(ITEM_TYPE.Stamina_Story);
		// The delay is stored in milliseconds: 720 s becomes 720000.
		Assert.Equal(720 * 1000L, PPPlugController.Instance.Alarms[id].delay);
		JSONNode data = JSONNode.Parse(PPPlugController.Instance.Alarms[id].data);
		Assert.Equal(LanguageManager.GetText("UiText_6"), (string)data["content"]);
		Assert.Equal("game", (string)data["type"]);

		// The test expects this to bring 7 up to the maximum of 10, and a full bar has no alarm
		// left to keep.
		ap.UpdateActionPointData(ITEM_TYPE.Stamina_Story, 3);
		LocalPushShooter.ShootEnergy(ITEM_TYPE.Stamina_Story);
		Assert.False(PPPlugController.Instance.Alarms.ContainsKey(id));
	}

	// WindowAdventureDeck: "adventure done" after the adventure's hours; without night consent an alarm
	// due from 22:00 to 07:59 is dropped.
	[Theory]
	[InlineData(false, 12, true)]
	[InlineData(false, 23, false)]
	[InlineData(true, 23, true)]
	public void AdventureAlarmKeepsTheNightRule(bool nightConsent, int dueHour, bool registered)
	{
		NewData();
		Singleton<OptionManager>.Instance.Init();
		Toggle(OptionManager.Group.push_sdk_night, nightConsent ? 1 : 0);
		// Due at half past the given hour, moved to the next day when that is less than a minute
		// away. So 12:30 falls outside the night window and 23:30 inside it.
		DateTime now = DateTime.Now, due = now.Date.AddHours(dueHour).AddMinutes(30);
		if (due < now.AddMinutes(1))
			due = due.AddDays(1);

		LocalPushShooter.Shoot(3, "탐험이 완료되었습니다!", (int)(due - now).TotalSeconds);
		Assert.Equal(registered, PPPlugController.Instance.Alarms.ContainsKey(24005 + 3));
	}

	[Fact]
	public void ObscuredStatsCountAsPlainNumbers()
	{
		CharacterStat stat = new GameObject().AddComponent<CharacterStat>();
		stat.AddStatValue(new DamageInfo { statType = STAT.HealthPoint, resultDamage = 1500.5f });
		stat.AddStatValue(new DamageInfo { statType = STAT.HealthPoint, resultDamage = 499.5f });
		stat.AddStatValue(new DamageInfo { statType = STAT.Attack, resultDamage = 12.25f });
		// Against the summed maximum of 1500.5 + 499.5 = 2000, a current 500 gives a rate of 0.25.
		stat.Hp = 500;
		Assert.Equal(2000f, stat.GetStatValue(STAT.HealthPoint));
		Assert.Equal(12.25f, stat.GetStatValue(STAT.Attack));
		Assert.Equal(0.25f, (float)stat.HpRate);

		DungeonSkillData skill = new DungeonSkillData();
		// The cooldown is read back through the obscured field as the same plain 7.5.
		skill.SetCoolTime(7.5f);
		Assert.Equal(7.5f, (float)skill.leftUseTime);
	}

	[Fact]
	public void OptionsAreStoredAndApplied()
	{
		string dir = NewData();
		Singleton<OptionManager>.Instance.Init();
		Toggle(OptionManager.Group.FrameRate, 2);
		Toggle(OptionManager.Group.GraphicQuality, (int)OptionManager.GraphicQuality.low);
		// Frame-rate choice 2 applies as 30 frames per second.
		Assert.Equal(30, Application.targetFrameRate);

		// Next start, after another player's defaults: this player's options come back from storage.
		NewData();
		Singleton<OptionManager>.Instance.Init();
		// A fresh data folder has no stored options, so the defaults apply and the frame rate
		// reads -1.
		Assert.Equal(-1, Application.targetFrameRate);
		EngineHost.PersistentDataPath = dir;
		Singleton<OptionManager>.Instance.Init();
		Assert.Equal(30, Application.targetFrameRate);
		Assert.Equal(0, QualitySettings.vSyncCount);
		Assert.Equal(OptionManager.GraphicQuality.low, Singleton<OptionManager>.Instance.GetValue<OptionManager.GraphicQuality>(OptionManager.Group.GraphicQuality));
		// Low quality halves the screen width from its original size.
		Assert.Equal(OptionManager.OriginScreenWidth / 2, Screen.width);
	}

	[Fact]
	public void TextsComeFromLanguageManagerWithParticlesFitted()
	{
		Assert.Equal("금칙어가 포함되어 있습니다.", LanguageManager.GetText("DefaultLocal_41"));
		// A missing key comes back wrapped in double asterisks instead of failing.
		Assert.Equal("**calltests.none**", LanguageManager.GetText("calltests.none"));
		LanguageManager.AddValue("calltests.00027", "{0}이(가) 부족합니다.");
		// The template's particle pair is chosen only after the word is filled in, so Translate
		// runs on the formatted string.
		Assert.Equal("골드가 부족합니다.", JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("calltests.00027"), "골드")));
	}

	[Theory]
	[InlineData("{0}이(가) 부족합니다.", "영혼석", "영혼석이 부족합니다.")]
	[InlineData("{0}(으)로 이동", "길", "길로 이동")]
	[InlineData("{0}(으)로 이동", "집", "집으로 이동")]
	[InlineData("[FF0000]{0}[-] 을(를) 얻었다", "검", "[FF0000]검[-] 을 얻었다")]
	[InlineData("{0}을(를) 얻었다", "열쇠 2", "열쇠 2를 얻었다")]
	public void JosaFollowsTheLastSound(string template, string word, string expected)
	{
		Assert.Equal(expected, JosaTranslator.Instance().Translate(string.Format(template, word)));
	}

	[Fact]
	public void UserCodeIsCopiedToTheClipboard()
	{
		// The token is held with quotes; the copy puts only the digits on the clipboard.
		WorldData.userToken = "\"5550001234\"";
		new GameObject().AddComponent<SettingTabInfo>().SendMessage("OnclickCopyUsercode");
		Assert.Equal("5550001234", UniClipboard.GetText());
	}

	[Fact]
	public void TableRowsLoadIntoTheLoader()
	{
		NewData();
		string folder = GameRun.NewDataDir();
		JsonObject chunk = new JsonObject { ["m_Script"] = "TableChunk" };
		// Every generic list field of TableChunk gets an empty array, so the loader finds each
		// list it reads; only four of them are filled below.
		foreach (var f in typeof(TableChunk).GetFields())
			if (f.FieldType.IsGenericType)
				chunk[f.Name] = new JsonArray();
		// The rows are out of order. Row 1102 has wakenType 1, so a group lookup of 11 gives 1101
		// and the awakened lookup gives 1102.
		chunk["CharData_list"] = JsonNode.Parse("[{\"tableIndex\":1102,\"groupIndex\":11,\"value\":3,\"wakenType\":1,\"name\":\"b\"},"
			+ "{\"tableIndex\":1101,\"groupIndex\":11,\"value\":3,\"name\":\"a\"}]");
		// Guild levels end at 100, 300 and 600 experience: 150 falls in level 2, and 1000, past
		// the last bound, stays at level 3.
		chunk["Guild_list"] = JsonNode.Parse("[{\"tableIndex\":1,\"maxExp\":100},{\"tableIndex\":2,\"maxExp\":300},{\"tableIndex\":3,\"maxExp\":600}]");
		chunk["GuildWarBuffList"] = JsonNode.Parse("[{\"tableIndex\":5,\"area\":2}]");
		chunk["LocaleList"] = JsonNode.Parse("[{\"key\":\"calltests.title\",\"values\":[\"알림\",\"Notice\"]}]");
		Directory.CreateDirectory(Path.Combine(folder, "table"));
		// The file sits at table/bin under the TableChunkData key, the same path and name as the
		// patch line tested above.
		File.WriteAllText(Path.Combine(folder, "table", "bin"), new JsonObject { ["TableChunkData"] = chunk }.ToJsonString());
		AssetBundleManager.SetSourceAssetBundleURL("file://" + folder);

		TableLoader loader = new TableLoader();
		loader.Load(true);
		// Moves the table's locale rows into LanguageManager; the first entry of "values" is the
		// text returned.
		loader.ReplaceLocaleData();

		Assert.Equal("a", loader.GetCharData(1101).name);
		Assert.Null(loader.GetCharData(1103));
		Assert.Equal(1101, loader.GetCharGroupData(11).tableIndex);
		Assert.Equal(1102, loader.GetCharGroupDataAsWaken(11).tableIndex);
		Assert.Equal(2, loader.GetGuildLevel(150));
		Assert.Equal(3, loader.GetGuildLevel(1000));
		Assert.Equal(2, loader.GuildWarBuffList[0].area);
		Assert.Equal("알림", LanguageManager.GetText("calltests.title"));
	}
}
