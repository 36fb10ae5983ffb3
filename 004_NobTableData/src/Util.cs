using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using NobTableData;

/// <summary>
/// Shared helpers: text building and number and time formats, stat and league rules read from
/// the tables, and a few UI helpers. Texts of enum values (buff, target, capability names) are
/// looked up in LanguageManager under the enum's name and number, as "CHAR_SUB_TYPE.3".
/// </summary>
public class Util
{
	/// <summary>
	/// Numbers are written with one fixed culture, whatever the device's: 1,234,567.
	/// </summary>
	static readonly CultureInfo ms_culture = new CultureInfo("en-US");

	public static string persistentDataPath
	{
		get { return Application.persistentDataPath; }
	}

	#region Text
	public static string CombineString(params string[] strs)
	{
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < strs.Length; ++i)
		{
			sb.Append(strs[i]);
		}

		return sb.ToString();
	}

	public static string NumToCommaStr(long value)
	{
		return value.ToString("N0", ms_culture);
	}

	public static string NumToCommaStr(double value)
	{
		return value.ToString("N0", ms_culture);
	}

	public static string IntToStrBySpecificCulture(long value)
	{
		return value.ToString("N0", ms_culture);
	}

	public static string FloatToStrN1(float value)
	{
		return value.ToString("N1", ms_culture);
	}

	public static float Round(float value, int digits)
	{
		return (float)Math.Round(value, digits);
	}

	public static bool isContainSpcae(string str)
	{
		for (int i = 0; i < str.Length; ++i)
		{
			if (char.IsWhiteSpace(str[i]))
			{
				return true;
			}
		}

		return false;
	}

	public static string ReplaceToLower(string str)
	{
		return str.ToLower();
	}

	static string GetEnumText(Enum value)
	{
		return LanguageManager.GetText(CombineString(value.GetType().Name, ".", Convert.ToInt32(value).ToString()));
	}
	#endregion

	#region Time
	/// <summary>
	/// 3725 gives "01:02:05"; hours go past 24.
	/// </summary>
	public static string GetTimeStringHHMMSS(int seconds)
	{
		return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
	}

	public static string GetTimeStringHHMM(int seconds)
	{
		return string.Format("{0:00}:{1:00}", seconds / 3600, seconds % 3600 / 60);
	}

	public static string GetTimeStringMMSS(int seconds)
	{
		return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
	}

	/// <summary>
	/// Minutes, seconds and hundredths: 75.5 gives "01:15:50".
	/// </summary>
	public static string GetTimeStringMMSSCC(float time)
	{
		int centi = (int)(time * 100f);
		return string.Format("{0:00}:{1:00}:{2:00}", centi / 6000, centi / 100 % 60, centi % 100);
	}

	public static string GetTimeStringSSCC(float time)
	{
		int centi = (int)(time * 100f);
		return string.Format("{0:00}:{1:00}", centi / 100, centi % 100);
	}

	/// <summary>
	/// The two largest units of the span: "2일 3시간", "3시간 5분", "5분 10초", "10초".
	/// </summary>
	public static string GetTimeToString(TimeSpan span)
	{
		if (span.Days > 0)
		{
			return string.Format("{0}일 {1}시간", span.Days, span.Hours);
		}

		if (span.Hours > 0)
		{
			return string.Format("{0}시간 {1}분", span.Hours, span.Minutes);
		}

		if (span.Minutes > 0)
		{
			return string.Format("{0}분 {1}초", span.Minutes, span.Seconds);
		}

		return string.Format("{0}초", Math.Max(0, span.Seconds));
	}

	/// <summary>
	/// Duration words of a skill option: "5초 동안", with "매 초" for effects every second; none
	/// for instant and endless ones.
	/// </summary>
	public static string GetTimeString(NobDefine.SKILL_DURATION_TYPE durationType, float time)
	{
		switch (durationType)
		{
			case NobDefine.SKILL_DURATION_TYPE.BUFF_TIME:
				return string.Format("{0}초 동안", time.ToString("0.#", ms_culture));
			case NobDefine.SKILL_DURATION_TYPE.BUFF_DOT:
				return string.Format("{0}초 동안 매 초", time.ToString("0.#", ms_culture));
			default:
				return string.Empty;
		}
	}

	/// <summary>
	/// Time left until the next such weekday and time of day (a week when it is that moment now).
	/// </summary>
	public static TimeSpan GetLeftTimeUntilTargetTime(DayOfWeek day, int hour, int minute = 0, int second = 0)
	{
		DateTime now = DateTime.Now;
		DateTime target = now.Date.AddDays(((int)day - (int)now.DayOfWeek + 7) % 7).Add(new TimeSpan(hour, minute, second));
		if (target <= now)
		{
			target = target.AddDays(7);
		}

		return target - now;
	}

	public static DateTime UnixTimeStampToDateTime(double timeStamp)
	{
		return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(timeStamp).ToLocalTime();
	}

	/// <summary>
	/// Waits in real time, so it ends even while Time.timeScale is 0.
	/// </summary>
	public static IEnumerator WaitForRealSeconds(float time)
	{
		float end = Time.realtimeSinceStartup + time;
		while (Time.realtimeSinceStartup < end)
		{
			yield return null;
		}
	}
	#endregion

	#region Stat
	/// <summary>
	/// The localized stat name ("Stat." and the stat number).
	/// </summary>
	public static string GetStatTitleName(NobDefine.CHAR_STAT_TYPE statType)
	{
		return LanguageManager.GetText(CombineString("Stat.", ((int)statType).ToString()));
	}

	/// <summary>
	/// Stats kept as rates (0.15 is 15%) rather than amounts or multipliers.
	/// </summary>
	public static bool IsPercentageStat(NobDefine.CHAR_STAT_TYPE statType)
	{
		switch (statType)
		{
			case NobDefine.CHAR_STAT_TYPE.Dodge:
			case NobDefine.CHAR_STAT_TYPE.Hit:
			case NobDefine.CHAR_STAT_TYPE.Critical:
			case NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage:
			case NobDefine.CHAR_STAT_TYPE.Penetarte:
			case NobDefine.CHAR_STAT_TYPE.CoolTimeRate:
			case NobDefine.CHAR_STAT_TYPE.DecreaseCritical:
			case NobDefine.CHAR_STAT_TYPE.DecreaseCriticalDamage:
			case NobDefine.CHAR_STAT_TYPE.DecreasePenetarte:
				return true;
			default:
				return false;
		}
	}

	/// <summary>
	/// The stat a buff or debuff changes; None for conditions that change no stat.
	/// </summary>
	public static NobDefine.CHAR_STAT_TYPE GetStatTypeByCondition(NobDefine.CHAR_CONDITION_TYPE conditionType)
	{
		switch (conditionType)
		{
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseAtk:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseAtk:
			case NobDefine.CHAR_CONDITION_TYPE.Pvp_IncreaseAttack:
			case NobDefine.CHAR_CONDITION_TYPE.Pve_IncreaseAttack:
				return NobDefine.CHAR_STAT_TYPE.Attack;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseDef:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseDef:
			case NobDefine.CHAR_CONDITION_TYPE.Pvp_IncreaseDefence:
			case NobDefine.CHAR_CONDITION_TYPE.Pve_IncreaseDefence:
				return NobDefine.CHAR_STAT_TYPE.Defence;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseMaxHP:
			case NobDefine.CHAR_CONDITION_TYPE.Pvp_IncreaseHP:
			case NobDefine.CHAR_CONDITION_TYPE.Pve_IncreaseHP:
				return NobDefine.CHAR_STAT_TYPE.HealthPoint;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseCri:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseCri:
				return NobDefine.CHAR_STAT_TYPE.Critical;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseCriDamage:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseCriDamage:
				return NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseDod:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseDod:
			case NobDefine.CHAR_CONDITION_TYPE.Pvp_IncreaseDodge:
			case NobDefine.CHAR_CONDITION_TYPE.Pve_IncreaseDodge:
				return NobDefine.CHAR_STAT_TYPE.Dodge;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseHit:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseHit:
				return NobDefine.CHAR_STAT_TYPE.Hit;
			case NobDefine.CHAR_CONDITION_TYPE.IncreasePen:
			case NobDefine.CHAR_CONDITION_TYPE.DecreasePen:
				return NobDefine.CHAR_STAT_TYPE.Penetarte;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseAsp:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseAsp:
				return NobDefine.CHAR_STAT_TYPE.AttackSpeed;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseMoveSpeed:
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseMoveSpeed:
				return NobDefine.CHAR_STAT_TYPE.MoveSpeed;
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseCoolTime:
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseCoolTime:
				return NobDefine.CHAR_STAT_TYPE.CoolTimeRate;
			case NobDefine.CHAR_CONDITION_TYPE.IncreaseSkillDamage:
				return NobDefine.CHAR_STAT_TYPE.IncreaseSkillDamage;
			case NobDefine.CHAR_CONDITION_TYPE.DecreaseSkillDamage:
				return NobDefine.CHAR_STAT_TYPE.DecreaseSkillDamage;
			default:
				return NobDefine.CHAR_STAT_TYPE.None;
		}
	}

	public static string GetBuffDesc(NobDefine.CHAR_CONDITION_TYPE conditionType)
	{
		return GetEnumText(conditionType);
	}

	/// <summary>
	/// Who a skill option reaches, with its area and its move (dash, pull...) when it has them.
	/// </summary>
	public static string GetSkillTargetName(NobDefine.SKILL_TARGET_TYPE targetType, bool isScope, NobDefine.SKILL_SCOPE_TYPE scopeType, bool isDecrease, NobDefine.SKILL_EXCEPTION_TYPE exType)
	{
		string target = GetEnumText(targetType);
		if (isScope)
		{
			target = CombineString(GetEnumText(scopeType), " ", target);
		}

		if (exType != NobDefine.SKILL_EXCEPTION_TYPE.None)
		{
			target = CombineString(GetEnumText(exType), " ", target);
		}

		return target;
	}

	/// <summary>
	/// The highest value of a stat among heroes of this star value, at their top level.
	/// </summary>
	public static float GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE statType, int value)
	{
		float max = 0f;
		foreach (CharTableData data in Singleton<WorldData>.Instance.m_tableLoader.CharDataDic.Values)
		{
			if (data.value == value)
			{
				CharData charData = new CharData(data.tableIndex);
				charData.level = data.maxLv;
				max = Mathf.Max(max, charData.GetBaseStat()[statType]);
			}
		}

		return max;
	}

	/// <summary>
	/// Team power of a deck: attack, defence and health of each hero, each part rounded.
	/// </summary>
	public static int GetGarmunDeckStat(NobDefine.DECK_NUM deckNum)
	{
		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		float power = 0f;
		for (NobDefine.DECK_POS pos = NobDefine.DECK_POS.FRONT; pos <= NobDefine.DECK_POS.BACKRIGHT; ++pos)
		{
			CharData charData = playerData.GetCharByDataIndex(playerData.GetDeckCharacter(deckNum, pos));
			if (charData == null)
			{
				continue;
			}

			Dictionary<NobDefine.CHAR_STAT_TYPE, float> stat = charData.GetBaseStat(false);
			Dictionary<NobDefine.CHAR_STAT_TYPE, float> add = charData.GetAddStat(stat);
			power += Mathf.Round(stat[NobDefine.CHAR_STAT_TYPE.Attack]) + Mathf.Round(add[NobDefine.CHAR_STAT_TYPE.Attack]);
			power += Mathf.Round(stat[NobDefine.CHAR_STAT_TYPE.Defence]) + Mathf.Round(add[NobDefine.CHAR_STAT_TYPE.Defence]);
			power += Mathf.Round(stat[NobDefine.CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(add[NobDefine.CHAR_STAT_TYPE.HealthPoint]);
		}

		return (int)power;
	}

	/// <summary>
	/// True with the given chance in percent.
	/// </summary>
	public static bool GetRandomResult(float percent)
	{
		return UnityEngine.Random.Range(0f, 100f) < percent;
	}
	#endregion

	#region Hero and item
	/// <summary>
	/// The hero of the group with this star value.
	/// </summary>
	public static CharTableData GetCharDataByGroupIndex(int groupIndex, int value)
	{
		foreach (CharTableData data in Singleton<WorldData>.Instance.m_tableLoader.CharDataDic.Values)
		{
			if (data.groupIndex == groupIndex && data.value == value)
			{
				return data;
			}
		}

		return null;
	}

	/// <summary>
	/// The capability (sub type) icon, "Capa_" and its number.
	/// </summary>
	public static string GetCharacterCapaIconName(CharTableData data)
	{
		return CombineString("Capa_", ((int)data.subType).ToString());
	}

	/// <summary>
	/// The capability icon's colour by hero type: red offence, blue defence, green support.
	/// </summary>
	public static Color GetCharacterCapaBackgroundColor(CharTableData data)
	{
		switch (data.mainType)
		{
			case NobDefine.CHAR_TYPE.OFFENSE:
				return new Color(1f, 0.35f, 0.35f);
			case NobDefine.CHAR_TYPE.DEFENSE:
				return new Color(0.35f, 0.55f, 1f);
			case NobDefine.CHAR_TYPE.SUPPORT:
				return new Color(0.35f, 1f, 0.45f);
			default:
				return Color.white;
		}
	}

	public static string GetCharacterCapaToName(CharTableData data)
	{
		return GetEnumText(data.subType);
	}

	/// <summary>
	/// Every option of the bloodstone, one a line.
	/// </summary>
	public static string GetMakeStringBloodStone(ItemData itemData)
	{
		string[] lines = new string[itemData.optionList.Count];
		for (int i = 0; i < lines.Length; ++i)
		{
			lines[i] = GetMakeStringBloodStone(itemData, i);
		}

		return string.Join("\n", lines);
	}

	/// <summary>
	/// One option as "name : value", rates to two decimals with "%", amounts whole; the main
	/// option (0) and best sub options stand out in colour.
	/// </summary>
	public static string GetMakeStringBloodStone(ItemData itemData, int optionIndex)
	{
		ItemOptionTableData option = itemData.optionList[optionIndex];
		bool isPercentage = IsPercentageStat(option.statType);
		float value = isPercentage ? Round(itemData.GetStat(optionIndex), 2) : Mathf.Round(itemData.GetStat(optionIndex));
		string nameColor = (optionIndex == 0) ? "[E6DFB9]" : "[BCFF00]";
		string valueColor = (optionIndex != 0 && option.isBestValue) ? "[2EED1F]" : "[E6DFB9]";

		return CombineString(nameColor, GetStatTitleName(option.statType), "[-] : ", valueColor, value.ToString(), isPercentage ? "%" : string.Empty, "[-]");
	}

	/// <summary>
	/// The item's stat name, or null when the item has no stat.
	/// </summary>
	public static string GetTableOptionString(ItemTableData data)
	{
		return data.statType == NobDefine.CHAR_STAT_TYPE.None ? null : GetStatTitleName(data.statType);
	}

	/// <summary>
	/// How a mail is received: friend points, other goods, stamina, buffs, or an item.
	/// </summary>
	public static NobDefine.PRESENT_TYPE GetPostTypeTitle(NobDefine.ITEM_CATEGORY category, int tableIndex)
	{
		switch (category)
		{
			case NobDefine.ITEM_CATEGORY.Goods:
				ItemTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(tableIndex);
				return (data != null && data.type == NobDefine.ITEM_TYPE.Point_Social) ? NobDefine.PRESENT_TYPE.FriendPoint : NobDefine.PRESENT_TYPE.GoodsPoint;
			case NobDefine.ITEM_CATEGORY.Stamina:
				return NobDefine.PRESENT_TYPE.ActionPoint;
			case NobDefine.ITEM_CATEGORY.BuffItem:
				return NobDefine.PRESENT_TYPE.BuffItem;
			default:
				return NobDefine.PRESENT_TYPE.Item;
		}
	}

	/// <summary>
	/// True when the player has the rubies for a slot extension.
	/// </summary>
	public static bool IsSlotExtendAble()
	{
		return Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Ruby) >= NobDefine.Constant.Extend_Slot_Price;
	}
	#endregion

	#region Contents
	/// <summary>
	/// The league of a PvP score (the league whose score range holds it); an unranked player
	/// (rank 0) is in the lowest league.
	/// </summary>
	public static NobDefine.PVP_League_Grade GetPVPLeagueGrade(long score, int rank)
	{
		Dictionary<int, PVPLeagueInfoData> leagueDic = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic;
		if (rank > 0)
		{
			foreach (PVPLeagueInfoData data in leagueDic.Values)
			{
				if (data.minScore <= score && score <= data.maxScore)
				{
					return (NobDefine.PVP_League_Grade)data.tableIndex;
				}
			}
		}

		return (NobDefine.PVP_League_Grade)leagueDic.Count;
	}

	/// <summary>
	/// The colour of a league's tier (three grades a tier, from the top: Noblesse, Diamond, Gold,
	/// Silver, Bronze).
	/// </summary>
	public static Color GetPVPRankLabelColor(NobDefine.PVP_League_Grade grade)
	{
		switch (((int)grade - 1) / 3)
		{
			case 0:
				return new Color(0.8f, 0.4f, 1f);
			case 1:
				return new Color(0.4f, 0.9f, 1f);
			case 2:
				return new Color(1f, 0.8f, 0.2f);
			case 3:
				return new Color(0.8f, 0.8f, 0.85f);
			default:
				return new Color(0.8f, 0.5f, 0.3f);
		}
	}

	const float PVP_ATTACK_START = 60f;
	const float PVP_ATTACK_INTERVAL = 15f;
	const float PVP_ATTACK_RATE = 0.25f;
	const int PVP_ATTACK_MAX_STEP = 6;

	/// <summary>
	/// Sudden death of PvP fights: from PVP_ATTACK_START seconds, each PVP_ATTACK_INTERVAL one
	/// step more (up to 6), each step raising attack by PVP_ATTACK_RATE more.
	/// </summary>
	public static void GetPvpAttackRateByTime(float time, ref int step, ref float buffRate)
	{
		step = (time < PVP_ATTACK_START) ? 0 : Mathf.Min(PVP_ATTACK_MAX_STEP, 1 + (int)((time - PVP_ATTACK_START) / PVP_ATTACK_INTERVAL));
		buffRate = step * PVP_ATTACK_RATE;
	}

	/// <summary>
	/// Day dungeons of one type open by weekday: attack on Monday and Thursday, defence on
	/// Tuesday and Friday, support on Wednesday and Saturday, all on Sunday.
	/// </summary>
	public static bool DAY_DUNGEON_FLAG2Bool(NobDefine.DAY_DUNGEON_FLAG flag)
	{
		DayOfWeek today = DateTime.Now.DayOfWeek;
		return today == DayOfWeek.Sunday || ((int)today - 1) % 3 + 1 == (int)flag;
	}

	public static void OnFlag(ref int flag, int bit)
	{
		flag |= 1 << bit;
	}

	public static bool IsFlag(int flag, uint bit)
	{
		return (flag & (1 << (int)bit)) != 0;
	}

	/// <summary>
	/// Opens the help article of a help category and menu; 0 and 0 is the help front page.
	/// </summary>
	public static void CafeLinkHelp(int category = 0, int menu = 0)
	{
		HelpTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetHelpData(category, menu);
		if (data != null)
		{
			GLink.sharedInstance().executeArticle(data.cafeIndex);
		}
	}
	#endregion

	#region UI
	/// <summary>
	/// Adds a click handler that gets the clicked object.
	/// </summary>
	public static void AddButtonDelegate(List<EventDelegate> onClick, GameObject go, MonoBehaviour target, string methodName)
	{
		EventDelegate.Parameter param = new EventDelegate.Parameter();
		param.obj = go;

		EventDelegate evtDelegate = new EventDelegate(target, methodName);
		evtDelegate.parameters[0] = param;
		EventDelegate.Add(onClick, evtDelegate);
	}

	/// <summary>
	/// The point halfway between two points.
	/// </summary>
	public static Vector3 GetBarycentricPos(Vector3 start, Vector3 end)
	{
		return (start + end) * 0.5f;
	}

	/// <summary>
	/// The z rotation in degrees that turns an upright sprite from start towards end.
	/// </summary>
	public static float GetAngle(Vector3 start, Vector3 end)
	{
		return (float)(Math.Atan2(end.y - start.y, end.x - start.x) * 180.0 / Math.PI) - 90f;
	}
	#endregion
}
