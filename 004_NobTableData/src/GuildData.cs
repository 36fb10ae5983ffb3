using System.Collections.Generic;

/// <summary>
/// 가문(길드) 정보: 내 가문과 가문원, 가입 대기, 가문전과 레이드 정보
/// </summary>
public class GuildData
{
    /// <summary>
    /// 가입한 가문 uid (0은 미가입) / 가입 신청한 가문 uid
    /// </summary>
    public int RegisterGuild;
    public int WaitGuild;

    /// <summary>
    /// Point on the realtimeSinceStartup clock after which a guild may be joined again.
    /// </summary>
    public int GuildRetryTime;

    public bool IsAttend;
    public bool IsGarmunInfoRefresh;

    /// <summary>
    /// 내 가문원 정보
    /// </summary>
    public GarmunMemberData GarmunMemberData;

    public int GarmunBattleSeasonRank;
    public int GarmunBattleSeasonScore;
    public int GarmunBattleSeasonReward;
    public GarmunBattleYesterDayData IsGarmunBattleYesterDayData;
    public noblesse.Common.GuildBattleRecord GarmunBattleRecord;
    public List<GarmunBattleMemberInfo> GarmunBattleMember = new List<GarmunBattleMemberInfo>();
    public GarmunBattleMemberComBatInfo GarmunBattleMemberCombatInfo;

    /// <summary>
    /// 가문전 배치: 구역 순서의 uid (0은 빈 구역)와 uid별 배치 정보
    /// </summary>
    public List<int> GarmunBattlePositionList;
    public Dictionary<int, GarmunBattlePositionData> GarmunBattlePositionDataDic = new Dictionary<int, GarmunBattlePositionData>();

    public GarmunRaidData m_myGarmunRaidData;
    public List<GarmunMemberRaidData> GarmunMemberRaidData = new List<GarmunMemberRaidData>();

    /// <summary>
    /// 레이드에 쓴 캐릭터 그룹 (다시 쓸 수 없음)
    /// </summary>
    public List<int> BenCharacterList = new List<int>();

    private GarmunData garmunData;
    private Dictionary<int, GarmunMemberData> memberDic = new Dictionary<int, GarmunMemberData>();

    public void Init()
    {
        RemoveGarmunData();
        WaitGuild = 0;
        GuildRetryTime = 0;
        IsAttend = false;
        IsGarmunInfoRefresh = true;
    }

    public GarmunData GetGarmunData()
    {
        return garmunData;
    }

    public void AddGarmunData(GarmunData data)
    {
        garmunData = data;
    }

    /// <summary>
    /// Drops the guild and its roster; RegisterGuild 0 shows the join screen again.
    /// </summary>
    public void RemoveGarmunData()
    {
        garmunData = null;
        RegisterGuild = 0;
        GarmunMemberData = null;
        memberDic.Clear();
    }

    /// <summary>
    /// 가문 탈퇴
    /// </summary>
    public void SetGarmunOut()
    {
        RemoveGarmunData();
        IsAttend = false;
        m_myGarmunRaidData = null;
        GarmunMemberRaidData.Clear();
    }

    public void SetGarmunJoinOptionChange(NobDefine.JoinOption joinOption)
    {
        garmunData.joinOption = joinOption;
    }

    /// <summary>
    /// 가문원과 가입 대기자 (uid별; 대기자는 Garmun_Grade_Wait)
    /// </summary>
    public void AddGarmunMember(int dbIndex, GarmunMemberData data)
    {
        memberDic.Add(dbIndex, data);
    }

    public void SetGarmunMember(int dbIndex, GarmunMemberData data)
    {
        memberDic[dbIndex] = data;
    }

    public GarmunMemberData GetGarmunMemberData(int dbIndex)
    {
        GarmunMemberData data;
        return memberDic.TryGetValue(dbIndex, out data) ? data : null;
    }

    public void RemoveGarmunMember(int dbIndex)
    {
        memberDic.Remove(dbIndex);
    }

    public void AllRemoveGarmunMember()
    {
        memberDic.Clear();
    }

    /// <summary>
    /// Members without the waiting applicants, as a new list the caller may sort.
    /// </summary>
    public List<GarmunMemberData> GetMemberList()
    {
        return new List<GarmunMemberData>(memberDic.Values).FindAll(m => m.grade != NobDefine.MemberGrade.Garmun_Grade_Wait);
    }

    public List<GarmunMemberData> GetWaitMemberList()
    {
        return new List<GarmunMemberData>(memberDic.Values).FindAll(m => m.grade == NobDefine.MemberGrade.Garmun_Grade_Wait);
    }

    public GarmunMemberData GetGarmunMasterData()
    {
        return GetMemberList().Find(m => m.grade == NobDefine.MemberGrade.Garmun_Grade_Master);
    }

    public GarmunBattleMemberInfo GetGarmunBattleMember(int uid)
    {
        return GarmunBattleMember.Find(m => m.uid == uid);
    }

    public GarmunBattlePositionData GetGarmunBattlePositionData(int uid)
    {
        GarmunBattlePositionData data;
        return GarmunBattlePositionDataDic.TryGetValue(uid, out data) ? data : null;
    }

    /// <summary>
    /// 구역(1부터)에 배치된 가문원 (없으면 null)
    /// </summary>
    public GarmunBattlePositionData GetGarmunBattlePosition(int areaPositionNumber)
    {
        return GetGarmunBattlePositionData(GarmunBattlePositionList[areaPositionNumber - 1]);
    }

    public void AddGarmunMemberRaidInfo(GarmunMemberRaidData data)
    {
        GarmunMemberRaidData.Add(data);
    }

    public void ClearGarmunMemberRaidInfo()
    {
        GarmunMemberRaidData.Clear();
    }
}
