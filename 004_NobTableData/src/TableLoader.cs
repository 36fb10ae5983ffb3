using System.Collections.Generic;
using NobTableData;

/// <summary>
/// The master tables, read once from TableChunk by Load: rows of TableBase tables by tableIndex,
/// the other tables as lists in table order. Each Get... returns null (or an empty list) when no
/// row matches.
/// </summary>
public class TableLoader
{
	#region Tables
	public Dictionary<int, AccountTableData> AccountDic;
	public Dictionary<int, CharTableData> CharDataDic;
	public Dictionary<int, CharacterImproveTableData> CharImproveDic;
	public Dictionary<int, ChoiceTableData> ChoiceDic;
	public Dictionary<int, CollectTableData> CollectDic;
	public Dictionary<int, CombinationTableData> CombinationDic;
	public Dictionary<int, GuildRaidRewardTableData> GuildRaidRewardDic;
	public Dictionary<int, LoadingTableData> LoadingDic;
	public Dictionary<int, PVPLeagueInfoData> PVPLeagueInfoDic;
	public Dictionary<int, ShopTableData> ShopDic;
	public Dictionary<int, SkillEnchantData> SkillEnchantDic;
	public Dictionary<int, SubItemTableData> SubItemTableDataDic;
	public Dictionary<int, SubItemUpgradeTableData> SubItemUpgradeTableDataDic;
	public List<GuildWarBuffData> GuildWarBuffList;

	Dictionary<int, CharExpData> m_charExpDic;
	Dictionary<int, CharCostTableData> m_charCostDic;
	Dictionary<int, MonsterData> m_monsterDic;
	Dictionary<int, SkillTableData> m_skillDic;
	Dictionary<int, MapInfoData> m_mapInfoDic;
	Dictionary<int, ItemOptionTableData> m_itemOptionDic;
	Dictionary<int, ItemTableData> m_itemDic;
	Dictionary<int, RewardRankingData> m_rewardRankingDic;
	Dictionary<int, PlayerSkillTableData> m_playerSkillDic;
	Dictionary<int, TrapTableData> m_trapDic;
	Dictionary<int, AttendTableData> m_attendDic;
	public Dictionary<int, QuestTableData> m_questDic;
	Dictionary<int, GuildLevelData> m_guildDic;
	Dictionary<int, GuildAttendData> m_guildAttendDic;
	Dictionary<int, TutorialTableData> m_tutorialDic;
	Dictionary<int, StoryStarTable> m_storyStarDic;
	Dictionary<int, AccountBuffTableData> m_accountBuffDic;
	Dictionary<int, EventAttendTableData> m_eventAttendDic;
	Dictionary<int, AccessEventTableData> m_accessEventDic;
	Dictionary<int, AchieveEventTableData> m_achieveEventDic;
	Dictionary<int, GuildMonsterTableData> m_guildRaidMonsterDic;
	Dictionary<int, CombIngreTableData> m_combIngreDic;
	Dictionary<int, GuildWarFormatTableData> m_guildWarFormatDic;
	Dictionary<int, AdventureConditionTableData> m_adventureConditionDic;
	Dictionary<int, PowerWarfareLinkTableData> m_powerWarfareLinkDic;
	Dictionary<int, PowerWarfareBuffTableData> m_powerWarfareBuffDic;
	Dictionary<int, CostumeTableData> m_costumeDic;

	List<ItemEnchantData> m_itemEnchantList;
	List<ItemMainEnchantData> m_itemMainEnchantList;
	List<ItemSetData> m_itemSetList;
	List<DialogueTableData> m_dialogueList;
	List<RewardTableData> m_rewardList;
	List<PackageInfoTableData> m_packageInfoList;
	List<RewardScoreTableData> m_rewardScoreList;
	List<LocaleData> m_localeList;
	List<AdventureTableData> m_adventureList;
	List<SubItemEnchantTableData> m_subItemEnchantList;
	List<HelpTableData> m_helpList;
	#endregion

	/// <summary>
	/// With isReleaseBundle the table bundle is unloaded once read.
	/// </summary>
	public void Load(bool isReleaseBundle)
	{
		TableChunk chunk = TableChunk.Instance;

		AccountDic = chunk.AccountDic;
		CharDataDic = chunk.CharDataDic;
		CharImproveDic = chunk.CharImproveDic;
		ChoiceDic = chunk.ChoiceDic;
		CollectDic = chunk.CollectDic;
		CombinationDic = chunk.CombinationDic;
		GuildRaidRewardDic = chunk.GuildRaidRewardDic;
		LoadingDic = chunk.LoadingDic;
		PVPLeagueInfoDic = chunk.PVPLeagueInfoDic;
		ShopDic = chunk.ShopDic;
		SkillEnchantDic = chunk.SkillEnchantDic;
		SubItemTableDataDic = chunk.SubItemTableDataDic;
		SubItemUpgradeTableDataDic = chunk.SubItemUpgradeTableDataDic;
		GuildWarBuffList = chunk.GuildWarBuffList;

		m_charExpDic = chunk.CharExpDic;
		m_charCostDic = chunk.CharCostDic;
		m_monsterDic = chunk.MonsterDataDic;
		m_skillDic = chunk.SkillTableDataDic;
		m_mapInfoDic = chunk.MapInfoDataDic;
		m_itemOptionDic = chunk.ItemOptionDataDic;
		m_itemDic = chunk.ItemDataDic;
		m_rewardRankingDic = chunk.RewardRankingDic;
		m_playerSkillDic = chunk.PlayerSkillDic;
		m_trapDic = chunk.TrapDic;
		m_attendDic = chunk.AttendRewardDic;
		m_questDic = chunk.QuestDic;
		m_guildDic = chunk.GuildDic;
		m_guildAttendDic = chunk.GuildAttendDic;
		m_tutorialDic = chunk.TutorialDic;
		m_storyStarDic = chunk.StoryStarRewardDic;
		m_accountBuffDic = chunk.AccountBuffDic;
		m_eventAttendDic = chunk.EventAttendDic;
		m_accessEventDic = chunk.AccessEventDic;
		m_achieveEventDic = chunk.AchieveEventDic;
		m_guildRaidMonsterDic = chunk.GuildRainMonsterDic;
		m_combIngreDic = chunk.CombIngredientDic;
		m_guildWarFormatDic = chunk.GuildWarFormatDic;
		m_adventureConditionDic = chunk.AdventureConditionDic;
		m_powerWarfareLinkDic = chunk.PowerWarfareLinkDic;
		m_powerWarfareBuffDic = chunk.PowerWarfareBuffDic;
		m_costumeDic = chunk.CostumeDic;

		m_itemEnchantList = chunk.ItemEnchantList;
		m_itemMainEnchantList = chunk.ItemMainEnchantList;
		m_itemSetList = chunk.ItemSetList;
		m_dialogueList = chunk.DialogueList;
		m_rewardList = chunk.RewardList;
		m_packageInfoList = chunk.PackageInfoList;
		m_rewardScoreList = chunk.RewardScoreList;
		m_localeList = chunk.LocaleList;
		m_adventureList = chunk.Adventure_list;
		m_subItemEnchantList = chunk.SubItemEnchantData_list;
		m_helpList = chunk.HelpDataList;

		if (isReleaseBundle)
		{
			TableChunk.Release();
		}
	}

	/// <summary>
	/// Puts the locale table's texts, in the current language, into LanguageManager over its
	/// built-in ones.
	/// </summary>
	public void ReplaceLocaleData()
	{
		int language = (int)LanguageManager.CurrentLanguage;
		for (int i = 0; i < m_localeList.Count; ++i)
		{
			if (language < m_localeList[i].values.Count)
			{
				LanguageManager.AddValue(m_localeList[i].key, m_localeList[i].values[language]);
			}
		}
	}

	static T Find<T>(Dictionary<int, T> dic, int tableIndex) where T : class
	{
		T data;
		dic.TryGetValue(tableIndex, out data);
		return data;
	}

	#region Character
	public CharTableData GetCharData(int tableIndex) { return Find(CharDataDic, tableIndex); }
	public CharCostTableData GetCharCostTableData(int tableIndex) { return Find(m_charCostDic, tableIndex); }
	public CharExpData GetCharExpTableData(int level) { return Find(m_charExpDic, level); }
	public CharacterImproveTableData GetCharImproveTableData(int tableIndex) { return Find(CharImproveDic, tableIndex); }
	public MonsterData GetMonsterData(int tableIndex) { return Find(m_monsterDic, tableIndex); }
	public SkillTableData GetSkillTableData(int tableIndex) { return Find(m_skillDic, tableIndex); }
	public CostumeTableData GetCostumeData(int tableIndex) { return Find(m_costumeDic, tableIndex); }

	/// <summary>
	/// The group's first hero that is not awakened.
	/// </summary>
	public CharTableData GetCharGroupData(int groupIndex)
	{
		foreach (CharTableData data in CharDataDic.Values)
		{
			if (data.groupIndex == groupIndex && data.wakenType == NobDefine.AWAKE_TYPE.Not_Awaken)
			{
				return data;
			}
		}

		return null;
	}

	/// <summary>
	/// The group's first awakened hero.
	/// </summary>
	public CharTableData GetCharGroupDataAsWaken(int groupIndex)
	{
		foreach (CharTableData data in CharDataDic.Values)
		{
			if (data.groupIndex == groupIndex && data.wakenType != NobDefine.AWAKE_TYPE.Not_Awaken)
			{
				return data;
			}
		}

		return null;
	}

	/// <summary>
	/// The lowest star value of the group.
	/// </summary>
	public int GetCharMinValue(int groupIndex)
	{
		int min = int.MaxValue;
		foreach (CharTableData data in CharDataDic.Values)
		{
			if (data.groupIndex == groupIndex && data.value < min)
			{
				min = data.value;
			}
		}

		return min;
	}

	public CharTableData GetCharMaxValueData(int groupIndex, int maxValue, NobDefine.AWAKE_TYPE wakenType)
	{
		foreach (CharTableData data in CharDataDic.Values)
		{
			if (data.groupIndex == groupIndex && data.value == maxValue && data.wakenType == wakenType)
			{
				return data;
			}
		}

		return null;
	}

	/// <summary>
	/// The table index of the other awakening of the same hero (same group and star value), or 0.
	/// </summary>
	public int GetAwakenChangeCharIndex(int tableIndex)
	{
		CharTableData cur = GetCharData(tableIndex);
		if (cur == null)
		{
			return 0;
		}

		foreach (CharTableData data in CharDataDic.Values)
		{
			if (data.groupIndex == cur.groupIndex && data.value == cur.value
				&& data.wakenType != NobDefine.AWAKE_TYPE.Not_Awaken && data.wakenType != cur.wakenType)
			{
				return data.tableIndex;
			}
		}

		return 0;
	}

	public int GetCharImproveMaxLevel(int group)
	{
		int max = 0;
		foreach (CharacterImproveTableData data in CharImproveDic.Values)
		{
			if (data.group == group && data.level > max)
			{
				max = data.level;
			}
		}

		return max;
	}

	public List<CostumeTableData> GetCostumeInCharGroupIndex(int groupIndex)
	{
		List<CostumeTableData> list = new List<CostumeTableData>();
		foreach (CostumeTableData data in m_costumeDic.Values)
		{
			if (data.equipGroupIndex == groupIndex)
			{
				list.Add(data);
			}
		}

		return list;
	}

	/// <summary>
	/// The group's basic costume (an index that is a multiple of 10), or 0.
	/// </summary>
	public int GetDefaultCostumeIndex(int groupIndex)
	{
		foreach (CostumeTableData data in m_costumeDic.Values)
		{
			if (data.equipGroupIndex == groupIndex && data.tableIndex % 10 == 0)
			{
				return data.tableIndex;
			}
		}

		return 0;
	}
	#endregion

	#region Item
	public ItemTableData GetItemData(int tableIndex) { return Find(m_itemDic, tableIndex); }
	public ItemOptionTableData GetItemOptionData(int tableIndex) { return Find(m_itemOptionDic, tableIndex); }

	public ItemEnchantData GetItemEnchantData(int grade, int strengthen)
	{
		return m_itemEnchantList.Find(data => data.grade == grade && data.strengthen == strengthen);
	}

	public ItemMainEnchantData GetItemMainEnchantData(int strengthen)
	{
		return m_itemMainEnchantList.Find(data => data.strengthen == strengthen);
	}

	public ItemSetData GetItemSetData(int setIndex)
	{
		return m_itemSetList.Find(data => data.index == setIndex);
	}

	/// <summary>
	/// The set's bonus when pieceCount pieces reach its count, otherwise null.
	/// </summary>
	public ItemSetData GetItemSetData(int setIndex, int pieceCount)
	{
		return m_itemSetList.Find(data => data.index == setIndex && data.count <= pieceCount);
	}

	/// <summary>
	/// The grade's soul weapon part row (keyed by grade) while level is within its lv.
	/// </summary>
	public SubItemEnchantTableData GetSubItemEnchantData(int grade, int level)
	{
		return m_subItemEnchantList.Find(data => data.tableIndex == grade && level <= data.lv);
	}
	#endregion

	#region Map and reward
	public MapInfoData GetMapInfoData(int tableIndex) { return Find(m_mapInfoDic, tableIndex); }
	public TrapTableData GetTrapData(int tableIndex) { return Find(m_trapDic, tableIndex); }
	public StoryStarTable GetStoryStarData(int act) { return Find(m_storyStarDic, act); }
	public LoadingTableData GetLoadingData(int tableIndex) { return Find(LoadingDic, tableIndex); }
	public RewardRankingData GetRewardRankingData(int tableIndex) { return Find(m_rewardRankingDic, tableIndex); }

	/// <summary>
	/// A story stage by act and stage number.
	/// </summary>
	public MapInfoData GetMapInfoData(int act, int stage)
	{
		return GetMapInfoData(noblesse.Define.DungeonMode.STORY, act, stage);
	}

	public MapInfoData GetMapInfoData(noblesse.Define.DungeonMode mode, int groupIndex, int stageIndex)
	{
		foreach (MapInfoData data in m_mapInfoDic.Values)
		{
			if (data.mode == mode && data.groupIndex == groupIndex && data.stageIndex == stageIndex)
			{
				return data;
			}
		}

		return null;
	}

	public List<MapInfoData> GetMapInfoList(noblesse.Define.DungeonMode mode, int groupIndex)
	{
		List<MapInfoData> list = new List<MapInfoData>();
		foreach (MapInfoData data in m_mapInfoDic.Values)
		{
			if (data.mode == mode && data.groupIndex == groupIndex)
			{
				list.Add(data);
			}
		}

		return list;
	}

	public RewardTableData GetRewardData(int tableIndex)
	{
		return m_rewardList.Find(data => data.tableIndex == tableIndex);
	}

	/// <summary>
	/// The rows of one reward (rewardIndex of maps, shops, quests...).
	/// </summary>
	public List<RewardTableData> GetRewardList(int rewardIndex)
	{
		return m_rewardList.FindAll(data => data.mapIndex == rewardIndex);
	}

	public List<RewardRankingData> GetRewardRankingList(NobDefine.DungeonStartIdx category)
	{
		List<RewardRankingData> list = new List<RewardRankingData>();
		foreach (RewardRankingData data in m_rewardRankingDic.Values)
		{
			if (data.category == category)
			{
				list.Add(data);
			}
		}

		return list;
	}

	public RewardScoreTableData GetRewardScoreData(int group, int playCount)
	{
		return m_rewardScoreList.Find(data => data.RS_Group == group && data.RS_PlayCount == playCount);
	}

	public PVPLeagueInfoData GetPvpLeagueInfoData(int grade) { return Find(PVPLeagueInfoDic, grade); }
	#endregion

	#region Account
	public AccountTableData GetAccountTableData(int level) { return Find(AccountDic, level); }
	public AccountBuffTableData GetAccountBuffTableData(int tableIndex) { return Find(m_accountBuffDic, tableIndex); }
	public PlayerSkillTableData GetPlayerSkillData(int tableIndex) { return Find(m_playerSkillDic, tableIndex); }
	public TutorialTableData GetTutorialData(TUTORIAL_STEP step) { return Find(m_tutorialDic, (int)step); }

	public List<PlayerSkillTableData> GetPlayerSkillList(NobDefine.PlayerSkillType type)
	{
		List<PlayerSkillTableData> list = new List<PlayerSkillTableData>();
		foreach (PlayerSkillTableData data in m_playerSkillDic.Values)
		{
			if (data.Type == type)
			{
				list.Add(data);
			}
		}

		return list;
	}

	/// <summary>
	/// The skills of one tier: one type, learnt at one account level.
	/// </summary>
	public List<PlayerSkillTableData> GetPlayerSkillCount(NobDefine.PlayerSkillType type, int needLevel)
	{
		return GetPlayerSkillList(type).FindAll(data => data.NeedLevel == needLevel);
	}

	/// <summary>
	/// The tier's number within its type, from 1 for the lowest learning level.
	/// </summary>
	public int GetPlayerSkillGroupNumber(NobDefine.PlayerSkillType type, int needLevel)
	{
		HashSet<int> lowerLevels = new HashSet<int>();
		foreach (PlayerSkillTableData data in GetPlayerSkillList(type))
		{
			if (data.NeedLevel < needLevel)
			{
				lowerLevels.Add(data.NeedLevel);
			}
		}

		return lowerLevels.Count + 1;
	}

	/// <summary>
	/// True when a skill is learnt from this account level on.
	/// </summary>
	public bool IsOpenedNewPlayerSkill(int level)
	{
		foreach (PlayerSkillTableData data in m_playerSkillDic.Values)
		{
			if (data.NeedLevel == level)
			{
				return true;
			}
		}

		return false;
	}
	#endregion

	#region Quest and event
	public QuestTableData GetQuestData(int tableIndex) { return Find(m_questDic, tableIndex); }
	public AchieveEventTableData GetAchieveEventTableData(int tableIndex) { return Find(m_achieveEventDic, tableIndex); }
	public AccessEventTableData GetAccessEventTableData(int tableIndex) { return Find(m_accessEventDic, tableIndex); }
	public EventAttendTableData GetEventAttendTableData(int tableIndex) { return Find(m_eventAttendDic, tableIndex); }
	public CollectTableData GetCollectTableData(int tableIndex) { return Find(CollectDic, tableIndex); }

	public QuestTableData GetQuestData(NobDefine.Quest_Type type, NobDefine.Quest_ActionType terms)
	{
		foreach (QuestTableData data in m_questDic.Values)
		{
			if (data.type == type && data.terms == terms)
			{
				return data;
			}
		}

		return null;
	}

	/// <summary>
	/// Attendance reward of one attendance type (0 daily, 1 returning player) for a day.
	/// </summary>
	public AttendTableData GetAttendTableData(int attendType, int day)
	{
		foreach (AttendTableData data in m_attendDic.Values)
		{
			if (data.AttendType == attendType && data.Day == day)
			{
				return data;
			}
		}

		return null;
	}

	/// <summary>
	/// Number of steps of one event type: its rows but the last one, which has no action (Terms 0)
	/// and holds the reward for finishing them all.
	/// </summary>
	public int GetEventQuestCount(int questType)
	{
		int count = 0;
		foreach (AchieveEventTableData data in m_achieveEventDic.Values)
		{
			if (data.Quest_Type == questType && data.Terms != 0)
			{
				++count;
			}
		}

		return count;
	}

	/// <summary>
	/// The last row (highest index) of one event type: the reward for finishing them all.
	/// </summary>
	public AchieveEventTableData GetFinishAchieveEventTalbeData(int questType)
	{
		AchieveEventTableData last = null;
		foreach (AchieveEventTableData data in m_achieveEventDic.Values)
		{
			if (data.Quest_Type == questType && (last == null || data.tableIndex > last.tableIndex))
			{
				last = data;
			}
		}

		return last;
	}

	/// <summary>
	/// The highest play-time reward index reached after stackTime seconds, or 0.
	/// </summary>
	public int GetLastRewardTableData(float stackTime)
	{
		int last = 0;
		foreach (AccessEventTableData data in m_accessEventDic.Values)
		{
			if (data.AccessTime <= stackTime && data.tableIndex > last)
			{
				last = data.tableIndex;
			}
		}

		return last;
	}

	/// <summary>
	/// The dialogue lines of one group, in table order.
	/// </summary>
	public Queue<DialogueTableData> GetDialogueList(int groupIndex)
	{
		return new Queue<DialogueTableData>(m_dialogueList.FindAll(data => data.groupIndex == groupIndex));
	}
	#endregion

	#region Shop
	public ShopTableData GetShopData(int tableIndex) { return Find(ShopDic, tableIndex); }

	/// <summary>
	/// The shop row sold under this store product id, on any store.
	/// </summary>
	public ShopTableData GetShopDataBySKU(string sku)
	{
		foreach (ShopTableData data in ShopDic.Values)
		{
			if (sku == data.sku_android || sku == data.sku_ios || sku == data.sku_oneStore)
			{
				return data;
			}
		}

		return null;
	}

	public List<ShopTableData> GetShopDataListByShopType(NobDefine.SHOP_TYPE shopType)
	{
		List<ShopTableData> list = new List<ShopTableData>();
		foreach (ShopTableData data in ShopDic.Values)
		{
			if (data.goodsType == shopType)
			{
				list.Add(data);
			}
		}

		return list;
	}

	/// <summary>
	/// The goods of one shop bought with one currency.
	/// </summary>
	public List<ShopTableData> GetShopDataListByType(NobDefine.SHOP_TYPE shopType, NobDefine.ITEM_TYPE buyType)
	{
		return GetShopDataListByShopType(shopType).FindAll(data => data.goodsBuyType == buyType);
	}

	public PackageInfoTableData GetPackageInfoTableData(int packageId)
	{
		return m_packageInfoList.Find(data => data.package_id == packageId);
	}

	public PackageInfoTableData GetPackageInfoTableDataByShopID(int shopId)
	{
		return m_packageInfoList.Find(data => data.ref_shop_id == shopId);
	}
	#endregion

	#region Guild
	public GuildLevelData GetGuildData(int level) { return Find(m_guildDic, level); }
	public GuildAttendData GetGuildAttendData(int tableIndex) { return Find(m_guildAttendDic, tableIndex); }
	public GuildMonsterTableData GetGuildRaidMonsterTableData(int tableIndex) { return Find(m_guildRaidMonsterDic, tableIndex); }
	public GuildRaidRewardTableData GetGuildRaidRewardTableData(int tableIndex) { return Find(GuildRaidRewardDic, tableIndex); }
	public GuildWarFormatTableData GetGuildWarFormatTableData(int tableIndex) { return Find(m_guildWarFormatDic, tableIndex); }

	/// <summary>
	/// The guild level of a running experience total: the first level whose maxExp it has not
	/// reached, or the top level.
	/// </summary>
	public int GetGuildLevel(float exp)
	{
		int level = 0;
		foreach (GuildLevelData data in m_guildDic.Values)
		{
			level = data.tableIndex;
			if (exp < data.maxExp)
			{
				break;
			}
		}

		return level;
	}
	#endregion

	#region Other contents
	public CombIngreTableData GetCombIngreTableData(int tableIndex) { return Find(m_combIngreDic, tableIndex); }
	public AdventureConditionTableData GetAdventureConditionTableData(int tableIndex) { return Find(m_adventureConditionDic, tableIndex); }
	public PowerWarfareLinkTableData GetPowerWarfareLinkTableData(int tableIndex) { return Find(m_powerWarfareLinkDic, tableIndex); }
	public PowerWarfareBuffTableData GetPowerWarfareBuffData(int tableIndex) { return Find(m_powerWarfareBuffDic, tableIndex); }

	public AdventureTableData GetAdventureTableData(int difficulty)
	{
		return m_adventureList.Find(data => data.Difficulty == difficulty);
	}

	public HelpTableData GetHelpData(int category, int menu)
	{
		return m_helpList.Find(data => data.category == category && data.menu == menu);
	}
	#endregion
}
