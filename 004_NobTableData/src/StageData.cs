/*
 * Keeps a player's per-mode dungeon progress: story clear records per act with star totals, the
 * highest cleared daily index per daily flag, and a DungeonModeInfo holding recent and last
 * indices for each DungeonMode, created the first time a mode is touched. Init must run before
 * anything else, because the three dictionaries are only allocated there. IsClearedStage reads
 * this state: story and tower compare a map's table index to the mode's LastIdx, and daily looks
 * for the index among the stored daily values. The tower scene and map path helpers use that
 * answer to pick a map's current or next assets. The class also maps a DungeonMode, with
 * IsFriendBattle for PvP, to the lobby reservation UI type, and SetRecentInfo also writes the
 * recent daily group or story index to BetterPlayerPrefs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static noblesse.Define;

/// <summary>
/// 스테이지 정보 관리 클래스
/// </summary>
public class StageData
{
    /// <summary>
    /// Story clear records keyed by act index; each record holds the act's stage list and a star
    /// total that AddClearStory keeps in step with that list.
    /// </summary>
    Dictionary<int, ClearStageList> m_clearStoryList;
    /// <summary>
    /// Highest cleared daily index per daily dungeon flag; AddClearDailyIdx only raises a stored
    /// value, never lowers it.
    /// </summary>
    Dictionary<NobDefine.DAY_DUNGEON_FLAG, int> m_clearDailyList;

    /// <summary>
    /// Recent and last index per mode; entries are created on demand by GetInfo, SetRecentInfo and
    /// SetLastInfo.
    /// </summary>
    Dictionary<DungeonMode, DungeonModeInfo> m_playModeInfoDic;

    int m_CurStoryActPage;
    public int CurSecretFriendUid;

    public DungeonMode CurMode;

    public StageData()
    {
    }

    public int CurStoryActPage
    {
        get
        {
            return m_CurStoryActPage;
        }
        set
        {
            m_CurStoryActPage = value;
        }
    }

    /// <summary>
    /// For PvP the result depends on IsFriendBattle, so that flag must be set before calling. Modes
    /// without a case here, such as GARMUN_PVP and POWER_WARFARE, log an error and return NONE.
    /// </summary>
    public NobDefine.LOBBY_RESERVATION_UI_TYPE GetReservationTypeFromDungeonMode(DungeonMode mode)
    {
        NobDefine.LOBBY_RESERVATION_UI_TYPE uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE;
        switch (mode)
        {
            case DungeonMode.E_DUNGEON_MODE_DAILY:
                uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_DAILY;
                break;
            case DungeonMode.E_DUNGEON_MODE_PVP:
                if (IsFriendBattle)
                {
                    uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.FRIEND_LIST;
                }
                else
                {
                    uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_PVP;
                }
                break;
            case DungeonMode.E_DUNGEON_MODE_SECRET:
                uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_SECRET;
                break;
            case DungeonMode.E_DUNGEON_MODE_STORY:
                uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_STORY;
                break;
            case DungeonMode.E_DUNGEON_MODE_TOWER:
                uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_TOWER;
                break;
            case DungeonMode.E_DUNGEON_MODE_WAVE:
                uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_WAVE;
                break;
            case DungeonMode.E_DUNGEON_MODE_GUILD_RAID:
                uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_GUILDRAID_STAGE;
                break;
            case DungeonMode.E_DUNGEON_MODE_GUILD_CHAOS:
                uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_CHAOS_STAGE;
                break;
            default:
                Debuger.LogError("undefined type : " + mode);
                break;
        }
        return uIType;
    }

    /// <summary>
    /// Returns the stage-select variant of each UI type; unlike the method above it also handles
    /// GARMUN_PVP and POWER_WARFARE, while guild raid and chaos map to the same types in both
    /// methods.
    /// </summary>
    public NobDefine.LOBBY_RESERVATION_UI_TYPE GetReservationTypeFromDungeonSelectMode(DungeonMode mode)
    {
        NobDefine.LOBBY_RESERVATION_UI_TYPE uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE;
        switch (mode)
        {
            case DungeonMode.E_DUNGEON_MODE_DAILY:
                uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_DAILY_STAGE;
                break;
            case DungeonMode.E_DUNGEON_MODE_PVP:
                if (IsFriendBattle)
                {
                    uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.FRIEND_LIST;
                }
                else
                {
                    uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_PVP_STAGE;
                }
                break;
            case DungeonMode.E_DUNGEON_MODE_SECRET:
                uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_SECRET_STAGE;
                break;
            case DungeonMode.E_DUNGEON_MODE_STORY:
                uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_STORY_STAGE;
                break;
            case DungeonMode.E_DUNGEON_MODE_TOWER:
                uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_TOWER_STAGE;
                break;
            case DungeonMode.E_DUNGEON_MODE_WAVE:
                uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_WAVE_STAGE;
                break;
            case DungeonMode.E_DUNGEON_MODE_GUILD_RAID:
                uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_GUILDRAID_STAGE;
                break;
            case DungeonMode.E_DUNGEON_MODE_GUILD_CHAOS:
                uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_CHAOS_STAGE;
                break;
            case DungeonMode.E_DUNGEON_MODE_GARMUN_PVP:
                uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_GUILD_BATTLE_STAGE;
                break;
            case DungeonMode.E_DUNGEON_MODE_POWER_WARFARE:
                uIType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_POWER_WARFARE;
                break;
            default:
                Debuger.LogError("undefined type : " + mode);
                break;
        }
        return uIType;
    }

    public bool m_isFriendBattle = false;
    public bool IsFriendBattle
    {
        get
        {
            return m_isFriendBattle;
        }

        set
        {
            m_isFriendBattle = value;
        }
    }
    #region 레이드 모드
    public bool m_isRaidPractice = false;
    #endregion
    public int m_storySelctedIndex;
    public bool m_showDialogue = false;

    /// <summary>
    /// Until this runs all three dictionaries are null, so every lookup or add below would throw.
    /// </summary>
    public void Init()
    {
        m_clearStoryList = new Dictionary<int, ClearStageList>();
        m_clearDailyList = new Dictionary<NobDefine.DAY_DUNGEON_FLAG, int>();
        m_playModeInfoDic = new Dictionary<DungeonMode, DungeonModeInfo>();
    }

    /// <summary>
    /// Never returns null: a missing mode gets a new DungeonModeInfo stored in the dictionary, so
    /// writes to the returned object persist.
    /// </summary>
    public DungeonModeInfo GetInfo(DungeonMode mode)
    {
        if (!m_playModeInfoDic.ContainsKey(mode))
        {
            m_playModeInfoDic.Add(mode, new DungeonModeInfo());
        }
        return m_playModeInfoDic[mode];
    }

    /// <summary>
    /// Uses whatever CurMode holds at the moment of the call.
    /// </summary>
    public DungeonModeInfo GetCurModeInfo()
    {
        return GetInfo(CurMode);
    }

    public bool IsClearedStage(int mapTableIndex)
    {
        // Resolves the table row first; the overload below returns false when that lookup yields
        // null.
        return IsClearedStage(WorldData.Instance.m_tableLoader.GetMapInfoData(mapTableIndex));
    }

    public bool IsClearedStage(NobTableData.MapInfoData mapInfo)
    {
        if (null == mapInfo)
        {
            return false;
        }

        // Story and tower progress is linear: with LastIdx 1005, table index 1003 counts as
        // cleared and 1007 does not. Any other mode falls through to false.
        if (mapInfo.mode.Equals(DungeonMode.E_DUNGEON_MODE_STORY))
        {
            return mapInfo.tableIndex <= GetInfo(DungeonMode.E_DUNGEON_MODE_STORY).LastIdx;
        }
        else if (mapInfo.mode.Equals(DungeonMode.E_DUNGEON_MODE_DAILY))
        {
            // Matches only the exact indices stored, one per flag; with a flag holding 2003, map
            // 2003 counts as cleared and 2002 does not.
            return m_clearDailyList.ContainsValue(mapInfo.tableIndex);
        }
        else if (mapInfo.mode.Equals(DungeonMode.E_DUNGEON_MODE_TOWER))
        {
            return mapInfo.tableIndex <= GetInfo(DungeonMode.E_DUNGEON_MODE_TOWER).LastIdx;
        }

        return false;
    }

    public bool IsExistActInfo(int idx)
    {
        NobTableData.MapInfoData mapInfo = WorldData.Instance.m_tableLoader.GetMapInfoData(idx);
        // The map's group index serves as the act key into the story clear records.
        return m_clearStoryList.ContainsKey(mapInfo.groupIndex);
    }

    /// <summary>
    /// The recent index is overwritten unconditionally, unlike LastIdx in SetLastInfo.
    /// </summary>
    public void SetRecentInfo(DungeonMode mode, int idx)
    {
        if (m_playModeInfoDic.ContainsKey(mode))
        {
            m_playModeInfoDic[mode].RecentIdx = idx;
        }
        else
        {
            DungeonModeInfo info = new DungeonModeInfo();
            info.RecentIdx = idx;
            m_playModeInfoDic.Add(mode, info);
        }

        // Daily persists the map's group index and only when the table row exists; story persists
        // the raw index; other modes only log.
        switch (mode)
        {
            case DungeonMode.E_DUNGEON_MODE_DAILY:
                NobTableData.MapInfoData mapInfo = WorldData.Instance.m_tableLoader.GetMapInfoData(idx);
                if (null != mapInfo)
                {
                    BetterPlayerPrefs.SetInt(PlayerPrefsDefine.recentDailyDifficult, mapInfo.groupIndex);
                }
                break;
            case DungeonMode.E_DUNGEON_MODE_STORY:
                BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefNamePlayStoryDunIndex, idx);
                break;
            default:
                Debuger.Log("undefined type : " + mode);
                break;
        }
    }

    /// <summary>
    /// 클리어한 번호이면 저장
    /// </summary>
    public void SetLastInfo(DungeonMode mode, int idx)
    {
        // LastIdx only moves forward: with LastIdx 12, a call with 10 is ignored and a call with
        // 15 stores 15.
        if (m_playModeInfoDic.ContainsKey(mode))
        {
            if (m_playModeInfoDic[mode].LastIdx >= idx)
            {
                return;
            }
            m_playModeInfoDic[mode].LastIdx = idx;
        }
        else
        {
            DungeonModeInfo info = new DungeonModeInfo();
            info.LastIdx = idx;
            m_playModeInfoDic.Add(mode, info);
        }
    }

    /// <summary>
    ///  현재 액트 까지 해금된 액트
    /// </summary>
    public ClearStageList GetClearStoryList(int ActIndex)
    {
        // Returns null for an act with no record; this lookup never creates one, unlike
        // AddClearStory.
        if (m_clearStoryList.ContainsKey(ActIndex))
            return m_clearStoryList[ActIndex];

        return null;
    }

    /// <summary>
    /// Replaces the whole record for the act, stage list and stored star total included, without
    /// recomputing stars.
    /// </summary>
    public void AddClearStoryList(int ActIndex, ClearStageList clearList)
    {
        if (m_clearStoryList.ContainsKey(ActIndex))
            m_clearStoryList[ActIndex] = clearList;
        else
            m_clearStoryList.Add(ActIndex, clearList);
    }

    public void AddClearStory(int actIndex, int stageIndex, int star)
    {
        // Creates an empty record for a new act so the stage list below can be searched and
        // appended.
        if (!m_clearStoryList.ContainsKey(actIndex))
        {
            m_clearStoryList.Add(actIndex, new ClearStageList());
        }
        List<StageInfo> stageInfo = m_clearStoryList[actIndex].stage_list;
        // Stars only rise: a stage at 2 stays at 2 when 1 is reported, and becomes 3 with the act
        // total recomputed when 3 is reported.
        foreach (StageInfo info in stageInfo)
        {
            if (info.stage_id == stageIndex)
            {
                if (info.star_cnt < star)
                {
                    info.star_cnt = star;
                    calculateAllStar(actIndex);
                }

                // Returns on the first matching stage whether or not stars changed, so stages
                // added here appear once per act.
                return;
            }
        }
        // A stage not yet in the list is appended with the given stars and the act total is
        // recomputed.
        StageInfo newInfo = new StageInfo();
        newInfo.stage_id = stageIndex;
        newInfo.star_cnt = star;
        m_clearStoryList[actIndex].stage_list.Add(newInfo);
        calculateAllStar(actIndex);
    }

    /// <summary>
    /// Sums star_cnt over every stage of the act, e.g. stages at 3, 2 and 1 stars give
    /// Story_total_star 6; the act key must already exist.
    /// </summary>
    private void calculateAllStar(int actIndex)
    {
        List<StageInfo> stageInfo = m_clearStoryList[actIndex].stage_list;
        int allStar = 0;
        foreach (StageInfo info in stageInfo)
        {
            allStar += info.star_cnt;
        }
        m_clearStoryList[actIndex].Story_total_star = allStar;
    }

    /// <summary>
    /// Counts flags that have any entry, including ones stored as 0 by GetClearDailyIdx.
    /// </summary>
    public int DailyClearCnt()
    {
        return m_clearDailyList.Count;
    }

    /// <summary>
    /// Keeps the maximum per flag: storing 4 then 3 leaves 4, and a later 6 replaces it.
    /// </summary>
    public void AddClearDailyIdx(NobDefine.DAY_DUNGEON_FLAG flag, int idx)
    {
        if (m_clearDailyList.ContainsKey(flag))
        {
            if (m_clearDailyList[flag] < idx)
            {
                m_clearDailyList[flag] = idx;
            }
        }
        else
        {
            m_clearDailyList.Add(flag, idx);
        }
    }

    /// <summary>
    /// 일간던전 클리어/오픈 인덱스 얻어오기
    /// </summary>
    public int GetClearDailyIdx(NobDefine.DAY_DUNGEON_FLAG flag)
    {
        // Reading a missing flag stores 0 for it, so a read alone increases DailyClearCnt.
        if (!m_clearDailyList.ContainsKey(flag))
        {
            m_clearDailyList.Add(flag, 0);
        }
        return m_clearDailyList[flag];
    }

    public string GetTowerDungeonSceneName(NobTableData.MapInfoData mapInfo)
    {
        // The string "0" in the table means no alternate scene; once the map counts as cleared and
        // an alternate exists, it is used instead of sceneName.
        if (IsClearedStage(mapInfo) && false == mapInfo.nextSceneName.Equals("0"))
        {
            return mapInfo.nextSceneName;
        }
        else
        {
            return mapInfo.sceneName;
        }
    }

    public string GetTowerDungeonMapPath(NobTableData.MapInfoData mapInfo)
    {
        // Same rule as the scene name above, applied to the map path.
        if (IsClearedStage(mapInfo) && false == mapInfo.nextMapPath.Equals("0"))
        {
            return mapInfo.nextMapPath;
        }
        else
        {
            return mapInfo.mapPath;
        }
    }
}
