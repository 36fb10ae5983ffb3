/*
 * Client-side models for stage progress, PVP standing and mail items. ClearStageList copies a
 * server clear-stage packet into its own StageInfo list and answers whether a stage id was
 * cleared. PVPInfo copies a PVP info response and resolves the league table row from score and
 * rank. PresentData is a plain serializable mail entry.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using static noblesse.Response;
using UnityEngine;
using static noblesse.Common;

public class ClearStageList
{
    public int Story_total_star = 0;
    
    public List<StageInfo> stage_list = new List<StageInfo>();
    public List<int> Star_Reward_List = new List<int>();

    public ClearStageList(){}
    
    public ClearStageList(noblesse.Response.ClearStageList packet)
    {
        Convert(packet);
    }

    /// <summary>
    /// Star_Reward_List takes the packet's list object itself. Stage entries are copied into new
    /// StageInfo objects and appended, so a second call adds to the entries already there.
    /// </summary>
    public void Convert(noblesse.Response.ClearStageList packet)
    {
        Star_Reward_List = packet.star_reward_list;
        Story_total_star = packet.total_star;

        foreach (noblesse.Common.StageInfo si in packet.stage_list)
        {
            stage_list.Add(new StageInfo()
            {
                stage_id = si.stage_id,
                star_cnt = si.star_cnt,
            });
        }
    }

    /// <summary>
    /// Linear search by stage id; the star count is not considered.
    /// </summary>
    public bool IsCleared(int idx)
    {
        for(int i=0; i<stage_list.Count; i++)
        {
            if (stage_list[i].stage_id.Equals(idx))
                return true;
        }

        return false;
    }
}

public class StageInfo
{
    public int stage_id;
    public int star_cnt;
}

public class PVPInfo : AccountInfo
{
    public int winCnt = 0;
    public int loseCnt = 0;
    /// <summary>
    /// Unsigned; the signed server score is cast on assignment, as it is when PlayerData loads an
    /// opponent.
    /// </summary>
    public uint score = 0;
    public int TotalRankCount = 0;

    public int allRank = 0;

    public NobTableData.PVPLeagueInfoData curLeagueData = null;
    public int streakWinCnt = 0;
    public bool isGettingLeagueReward = false;
    public int playScore = 0;
    public int lastPlayRewardIdx = 0;

    public bool isContainRematching = false;

    public List<noblesse.Response.PvpRecord.RecordInfo> m_recordInfo = null;

    public List<noblesse.Common.ItemInfo> hero_info;

    public System.DateTime getTime;

    public void SetData(noblesse.Response.GetPvpInfo info)
    {
        winCnt = info.win_cnt;
        loseCnt = info.lose_cnt;
        score = (uint)info.pvp_score;
        TotalRankCount = info.total_count;
        allRank = info.total_rank;
        streakWinCnt = info.successive_win;
        playScore = info.reward_point;
        lastPlayRewardIdx = info.last_reward;
        isGettingLeagueReward = info.rank_reward;
        // The league grade is derived from score and overall rank, then used to fetch the league
        // table row.
        int tempGrade = (int)Util.GetPVPLeagueGrade(score, allRank);
        curLeagueData = Singleton<WorldData>.Instance.m_tableLoader.GetPvpLeagueInfoData(tempGrade);
    }

}

[System.Serializable]
public class PresentData
{
    public int dataIndex;
    public string send_nick;
    public int tableIndex;
    public NobDefine.ITEM_CATEGORY category;
    public int count;
    public NobDefine.PRESENT_CATEGORY mailType;
    public int remainTime;
    public NobDefine.PRESENT_TYPE sendType;
    public string sendMsg;
}
