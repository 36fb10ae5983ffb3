/*
 * A ScriptableObject asset that bundles every game data table as a serialized List, plus paired
 * properties that turn each list into a Dictionary keyed by the row's tableIndex and back. Reading
 * a property builds a fresh dictionary from the list. Assigning one rebuilds the list from the
 * dictionary's values. The static Instance getter loads the asset "TableChunkData" from the asset
 * bundle "table/bin" on every access, and falls back to a blank instance when that fails. Release
 * unloads that bundle and clears the cached reference, so the next Instance read loads it again.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;
using System;

using NobTableData;

/// <summary>
/// As a ScriptableObject this is saved as a Unity asset. The lists are the only stored form of the
/// tables; the dictionary properties hold no state of their own.
/// </summary>
[System.Serializable]
public class TableChunk : ScriptableObject
{    
    /// <summary>
    /// Each table is stored as a List because Unity serializes lists but not Dictionary. Lookups by
    /// key go through the matching property further down.
    /// </summary>
    [SerializeField]
    public List<CharExpData> CharExp_list;
    [SerializeField]
    public List<CharCostTableData> CharCost_list;
    [SerializeField]
    public List<CharTableData> CharData_list;
    [SerializeField]
    public List<MonsterData> MonsterData_list;
    [SerializeField]
    public List<SkillOptionTableData> SkillOptionTableData_list;
    [SerializeField]
    public List<SkillTableData> SkillTableData_list;
    [SerializeField]
    public List<MapInfoData> MapInfoData_list;
    [SerializeField]
    public List<ItemOptionTableData> ItemOptionData_list;
    [SerializeField]
    public List<ItemTableData> ItemData_list;
    [SerializeField]
    public List<ActInfoData> ActInfoData_list;
    [SerializeField]
    public List<AccountTableData> Account_list;
    [SerializeField]
    public List<RewardRankingData> RewardRanking_list;
    [SerializeField]
    public List<ShopTableData> Shop_list;
    [SerializeField]
    public List<PVPLeagueInfoData> PVPLeagueInfo_list;
    [SerializeField]
    public List<PlayerSkillTableData> PlayerSkill_list;
    [SerializeField]
    public List<LoadingTableData> Loading_list;
    [SerializeField]
    public List<ChoiceTableData> Choice_list;
    [SerializeField]
    public List<TrapTableData> Trap_list;
    [SerializeField]
    public List<AttendTableData> AttendReward_list;
    [SerializeField]
    public List<QuestTableData> Quest_list;
    [SerializeField]
    public List<GuildLevelData> Guild_list;
    [SerializeField]
    public List<GuildAttendData> GuildAttend_list;
    [SerializeField]
    public List<TutorialTableData> Tutorial_list;
    [SerializeField]
    public List<SkillEnchantData> SkillEnchant_list;
    [SerializeField]
    public List<StoryStarTable> StoryStarReward_list;
    [SerializeField]
    public List<AccountBuffTableData> AccountBuff_list;
    [SerializeField]
    public List<EventAttendTableData> EventAttend_list;
    [SerializeField]
    public List<CollectTableData> Collect_list;
    [SerializeField]
    public List<AccessEventTableData> AccessEvent_list;
    [SerializeField]
    public List<AchieveEventTableData> AchieveEvent_list;
    [SerializeField]
    public List<GuildMonsterTableData> GuildRaidMonster_list;
    [SerializeField]
    public List<GuildRaidRewardTableData> GuildRaidReward_list;
    [SerializeField]
    public List<CombinationTableData> Combination_list;
    [SerializeField]
    public List<CombIngreTableData> CombIngre_list;
    [SerializeField]
    public List<GuildWarFormatTableData> GuildWarFormat_list;
    [SerializeField]
    public List<CharacterImproveTableData> CharImprove_list;
    [SerializeField]
    public List<DayPackageTableData> DayPackage_list;
    [SerializeField]
    public List<SubItemTableData> SubItemTableData_list;
    [SerializeField]
    public List<AdventureConditionTableData> AdventureCondition_list;
    [SerializeField]
    public List<PowerWarfareLinkTableData> PowerWarfareLink_list;
    [SerializeField]
    public List<PowerWarfareBuffTableData> PowerWarfareBuff_list;
    [SerializeField]
    public List<SoulFragmentData> SoulFragment_list;
    [SerializeField]
    public List<SubItemUpgradeTableData> SubItemUpgradeData_list;
    [SerializeField]
    public List<CostumeTableData> Costume_list;
    [SerializeField]
    public List<ItemEnchantData> ItemEnchantList;
    [SerializeField]
    public List<ItemMainEnchantData> ItemMainEnchantList;
    [SerializeField]
    public List<ItemSetData> ItemSetList;
    [SerializeField]
    public List<DialogueTableData> DialogueList;    
    [SerializeField]
    public List<RewardTableData> RewardList;    
    [SerializeField]
    public List<PackageInfoTableData> PackageInfoList;
    [SerializeField]
    public List<HelpTableData> HelpDataList;
    [SerializeField]
    public List<RewardScoreTableData> RewardScoreList;
    /// <summary>
    /// MapSectorData does not derive from TableBase, so this list cannot use getDic and has no
    /// dictionary property. Callers use it directly as a list.
    /// </summary>
    [SerializeField]
    public List<MapSectorData> MapSectorDataList;
    [SerializeField]
    public List<LocaleData> LocaleList;
    [SerializeField]
    public List<GuildWarBuffData> GuildWarBuffList;
    [SerializeField]
    public List<BattleZoneTableData> BattleZoneList;
    [SerializeField]
    public List<AdventureTableData> Adventure_list;
    [SerializeField]
    public List<SubItemEnchantTableData> SubItemEnchantData_list;
    

    /// <summary>
    /// Builds a new lookup by walking the list in order and keying each row by its tableIndex. The
    /// cost is proportional to the list length on every call. A null list throws
    /// NullReferenceException from the foreach, and an empty list yields an empty dictionary.
    /// </summary>
    static Dictionary<int, T> getDic<T>(List<T> l) where T: TableBase {
        Dictionary<int, T> r = new Dictionary<int, T>();
        foreach (T data in l) {
            // Dictionary.Add throws ArgumentException on a key that is already present. Two rows
            // sharing a tableIndex in one list therefore make the whole property read fail,
            // instead of one row silently winning.
            r.Add(data.tableIndex, data);
        }
        return r;
    }

    /// <summary>
    /// This is the inverse of getDic. It copies the dictionary's values into a new list in the
    /// dictionary's enumeration order and drops the keys. An empty dictionary gives an empty list,
    /// and a null one throws NullReferenceException.
    /// </summary>
    static List<T> getList<T>(Dictionary<int, T> dic) where T: TableBase {
        List<T> r = new List<T>();
        foreach (var data in dic) {
            r.Add(data.Value);
        }
        return r;
    }

    /// <summary>
    /// Every property here follows one pattern. The getter returns a newly built dictionary, so
    /// adding, removing or replacing entries in it does not touch the stored list unless the result
    /// is assigned back. The setter keeps only the values. For example, assigning a dictionary {5:
    /// row whose tableIndex is 7} stores that row, and the next read returns it under key 7, not 5.
    /// Keep each row's tableIndex equal to its key when writing back.
    /// </summary>
    public Dictionary<int, CharExpData> CharExpDic { get { return getDic<CharExpData>(CharExp_list); } set { CharExp_list = getList<CharExpData>(value); } }
    public Dictionary<int, CharCostTableData> CharCostDic { get { return getDic<CharCostTableData>(CharCost_list); } set { CharCost_list = getList<CharCostTableData>(value); } }    
    public Dictionary<int, CharTableData> CharDataDic { get { return getDic<CharTableData>(CharData_list); } set { CharData_list = getList<CharTableData>(value); } }    
    public Dictionary<int, MonsterData> MonsterDataDic { get { return getDic<MonsterData>(MonsterData_list); } set { MonsterData_list = getList<MonsterData>(value); } }    
    public Dictionary<int, SkillOptionTableData> SkillOptionTableDataDic { get { return getDic<SkillOptionTableData>(SkillOptionTableData_list); } set { SkillOptionTableData_list = getList<SkillOptionTableData>(value); } }    
    public Dictionary<int, SkillTableData> SkillTableDataDic { get { return getDic<SkillTableData>(SkillTableData_list); } set { SkillTableData_list = getList<SkillTableData>(value); } }
    public Dictionary<int, MapInfoData> MapInfoDataDic { get { return getDic<MapInfoData>(MapInfoData_list); } set { MapInfoData_list = getList<MapInfoData>(value); } }
    public Dictionary<int, ItemOptionTableData> ItemOptionDataDic { get { return getDic<ItemOptionTableData>(ItemOptionData_list); } set { ItemOptionData_list = getList<ItemOptionTableData>(value); } }
    public Dictionary<int, ItemTableData> ItemDataDic { get { return getDic<ItemTableData>(ItemData_list); } set { ItemData_list = getList<ItemTableData>(value); } }
    public Dictionary<int, ActInfoData> ActInfoDataDic { get { return getDic<ActInfoData>(ActInfoData_list); } set { ActInfoData_list = getList<ActInfoData>(value); } }
    public Dictionary<int, AccountTableData> AccountDic { get { return getDic<AccountTableData>(Account_list); } set { Account_list = getList<AccountTableData>(value); } }
    public Dictionary<int, RewardRankingData> RewardRankingDic { get { return getDic<RewardRankingData>(RewardRanking_list); } set { RewardRanking_list = getList<RewardRankingData>(value); } }
    public Dictionary<int, ShopTableData> ShopDic { get { return getDic<ShopTableData>(Shop_list); } set { Shop_list = getList<ShopTableData>(value); } }
    public Dictionary<int, PVPLeagueInfoData> PVPLeagueInfoDic { get { return getDic<PVPLeagueInfoData>(PVPLeagueInfo_list); } set { PVPLeagueInfo_list = getList<PVPLeagueInfoData>(value); } }
    public Dictionary<int, PlayerSkillTableData> PlayerSkillDic { get { return getDic<PlayerSkillTableData>(PlayerSkill_list); } set { PlayerSkill_list = getList<PlayerSkillTableData>(value); } }
    public Dictionary<int, LoadingTableData> LoadingDic { get { return getDic<LoadingTableData>(Loading_list); } set { Loading_list = getList<LoadingTableData>(value); } }
    public Dictionary<int, ChoiceTableData> ChoiceDic { get { return getDic<ChoiceTableData>(Choice_list); } set { Choice_list = getList<ChoiceTableData>(value); } }
    public Dictionary<int, TrapTableData> TrapDic { get { return getDic<TrapTableData>(Trap_list); } set { Trap_list = getList<TrapTableData>(value); } }
    public Dictionary<int, AttendTableData> AttendRewardDic { get { return getDic<AttendTableData>(AttendReward_list); } set { AttendReward_list = getList<AttendTableData>(value); } }
    public Dictionary<int, QuestTableData> QuestDic { get { return getDic<QuestTableData>(Quest_list); } set { Quest_list = getList<QuestTableData>(value); } }
    public Dictionary<int, GuildLevelData> GuildDic { get { return getDic<GuildLevelData>(Guild_list); } set { Guild_list = getList<GuildLevelData>(value); } }
    public Dictionary<int, GuildAttendData> GuildAttendDic { get { return getDic<GuildAttendData>(GuildAttend_list); } set { GuildAttend_list = getList<GuildAttendData>(value); } }
    public Dictionary<int, TutorialTableData> TutorialDic { get { return getDic<TutorialTableData>(Tutorial_list); } set { Tutorial_list = getList<TutorialTableData>(value); } }
    public Dictionary<int, SkillEnchantData> SkillEnchantDic { get { return getDic<SkillEnchantData>(SkillEnchant_list); } set { SkillEnchant_list = getList<SkillEnchantData>(value); } }
    public Dictionary<int, StoryStarTable> StoryStarRewardDic { get { return getDic<StoryStarTable>(StoryStarReward_list); } set { StoryStarReward_list = getList<StoryStarTable>(value); } }
    public Dictionary<int, AccountBuffTableData> AccountBuffDic { get { return getDic<AccountBuffTableData>(AccountBuff_list); } set { AccountBuff_list = getList<AccountBuffTableData>(value); } }
    public Dictionary<int, EventAttendTableData> EventAttendDic { get { return getDic<EventAttendTableData>(EventAttend_list); } set { EventAttend_list = getList<EventAttendTableData>(value); } }
    public Dictionary<int, CollectTableData> CollectDic { get { return getDic<CollectTableData>(Collect_list); } set { Collect_list = getList<CollectTableData>(value); } }
    public Dictionary<int, AccessEventTableData> AccessEventDic { get { return getDic<AccessEventTableData>(AccessEvent_list); } set { AccessEvent_list = getList<AccessEventTableData>(value); } }
    public Dictionary<int, AchieveEventTableData> AchieveEventDic { get { return getDic<AchieveEventTableData>(AchieveEvent_list); } set { AchieveEvent_list = getList<AchieveEventTableData>(value); } }
    /// <summary>
    /// This property reads and writes GuildRaidMonster_list, following the same pattern as the
    /// others.
    /// </summary>
    public Dictionary<int, GuildMonsterTableData> GuildRainMonsterDic { get { return getDic<GuildMonsterTableData>(GuildRaidMonster_list); } set { GuildRaidMonster_list = getList<GuildMonsterTableData>(value); } }
    public Dictionary<int, GuildRaidRewardTableData> GuildRaidRewardDic { get { return getDic<GuildRaidRewardTableData>(GuildRaidReward_list); } set { GuildRaidReward_list = getList<GuildRaidRewardTableData>(value); } }
    public Dictionary<int, CombinationTableData> CombinationDic { get { return getDic<CombinationTableData>(Combination_list); } set { Combination_list = getList<CombinationTableData>(value); } }
    public Dictionary<int, CombIngreTableData> CombIngredientDic { get { return getDic<CombIngreTableData>(CombIngre_list); } set { CombIngre_list = getList<CombIngreTableData>(value); } }
    public Dictionary<int, GuildWarFormatTableData> GuildWarFormatDic { get { return getDic<GuildWarFormatTableData>(GuildWarFormat_list); } set { GuildWarFormat_list = getList<GuildWarFormatTableData>(value); } }
    public Dictionary<int, CharacterImproveTableData> CharImproveDic { get { return getDic<CharacterImproveTableData>(CharImprove_list); } set { CharImprove_list = getList<CharacterImproveTableData>(value); } }
    public Dictionary<int, DayPackageTableData> DayPackageDic { get { return getDic<DayPackageTableData>(DayPackage_list); } set { DayPackage_list = getList<DayPackageTableData>(value); } }
    public Dictionary<int, AdventureConditionTableData> AdventureConditionDic { get { return getDic<AdventureConditionTableData>(AdventureCondition_list); } set { AdventureCondition_list = getList<AdventureConditionTableData>(value); } }
    public Dictionary<int, SubItemTableData> SubItemTableDataDic { get { return getDic<SubItemTableData>(SubItemTableData_list); } set { SubItemTableData_list = getList<SubItemTableData>(value); } }
    public Dictionary<int, PowerWarfareLinkTableData> PowerWarfareLinkDic { get { return getDic<PowerWarfareLinkTableData>(PowerWarfareLink_list); } set { PowerWarfareLink_list = getList<PowerWarfareLinkTableData>(value); } }
    public Dictionary<int, PowerWarfareBuffTableData> PowerWarfareBuffDic { get { return getDic<PowerWarfareBuffTableData>(PowerWarfareBuff_list); } set { PowerWarfareBuff_list = getList<PowerWarfareBuffTableData>(value); } }
    public Dictionary<int, SoulFragmentData> SoulFragmentDic { get { return getDic<SoulFragmentData>(SoulFragment_list); } set { SoulFragment_list = getList<SoulFragmentData>(value); } }
    public Dictionary<int, SubItemUpgradeTableData> SubItemUpgradeTableDataDic { get { return getDic<SubItemUpgradeTableData>(SubItemUpgradeData_list); } set { SubItemUpgradeData_list = getList<SubItemUpgradeTableData>(value); } }
    public Dictionary<int, CostumeTableData> CostumeDic { get { return getDic<CostumeTableData>(Costume_list); } set { Costume_list = getList<CostumeTableData>(value); } }

    /// <summary>
    /// This holds the most recent result of the Instance getter. Only Release clears it.
    /// </summary>
    private static TableChunk instance;
    /// <summary>
    /// No caching check happens here: each read goes back to the asset bundle and overwrites the
    /// static field. Callers that need many tables in a row can keep the returned reference in a
    /// local variable.
    /// </summary>
    public static TableChunk Instance
    {
        get
        {
            // The "as" cast yields null both when the load returns nothing and when the loaded
            // object is not a TableChunk. Either case falls through to the fallback below.
            instance = AssetBundles.AssetBundleManager.LoadAsset("table/bin", "TableChunkData") as TableChunk;
            if (instance == null)
            {
                // The fallback object is created in memory and holds no loaded table rows. A
                // property read on it works only if the backing list is not null.
                instance = ScriptableObject.CreateInstance<TableChunk>();
            }

            return instance;
        }
    }

    /// <summary>
    /// Unloads the "table/bin" bundle that Instance loads from and clears the stored reference. A
    /// later Instance read loads the bundle again.
    /// </summary>
    public static void Release()
    {
        AssetBundles.AssetBundleManager.UnloadAssetBundle("table/bin");
        // Clearing the field drops this class's reference to the asset that belonged to the
        // unloaded bundle.
        instance = null;
    }

    /// <summary>
    /// This method only writes a start message and a finish message to the Unity console. Nothing
    /// runs between the two log calls.
    /// </summary>
    public static void Execute()
    {
        Debug.Log("XML EXPORT START");
        Debug.Log("XML EXPORT FINISH");
    }
}
