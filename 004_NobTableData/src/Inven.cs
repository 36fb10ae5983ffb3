/*
 * Client-side data records that turn server response objects from the noblesse namespaces and rows
 * from Singleton<WorldData>.Instance.m_tableLoader into fields the game reads. They cover shop,
 * skill, buff, quest, guild (Garmun), raid, collection, event and power-warfare zone records, plus
 * an item inventory. Most classes copy values in their constructors and derive a few on the spot,
 * such as guild level from exp, team power from hero stats, a zone's occupier from its scores, or
 * whether an event step can be rewarded. Time-based values use Time.realtimeSinceStartup.
 * ItemInvenData keeps items in a dictionary keyed by data index, needs Init before use, and leaves
 * equipped items out of its list and count views.
 */
using System.Collections.Generic;
using System;
using UnityEngine;



/// <summary>
/// Shop entry for one shop table index; the constructor looks up the table row at once and starts
/// with no free count and both flags false.
/// </summary>
public class ShopData {

    public int tableIndex;

    public int remainFreeCount;

    public NobTableData.ShopTableData tableData;

    public bool isFreeGacha;
    
    /// <summary>
    /// 이벤트 재화로 구매 가능 여부(뽑기에서 사용한 티켓 카운트보다 큰지 체크)
    /// </summary>
    public bool isBuyAble;

    /// <summary>
    /// 생성자
    /// </summary>
    public ShopData(int tbIndex)
    {
        this.tableIndex = tbIndex;
        this.tableData = Singleton<WorldData>.Instance.m_tableLoader.GetShopData(tbIndex);
        this.remainFreeCount = 0;
        this.isFreeGacha = false;
        this.isBuyAble = false;
    }
}

/// <summary>
/// Costume shop entry; the base constructor fills tableIndex and tableData, while uID, grade,
/// costumeIdx and periodType keep their defaults until assigned.
/// </summary>
public class CostumeShopData : ShopData {
	public int uID;														//데이타 인덱스
	public int grade;													//등급
	public int costumeIdx;												//코스튬아이템 인덱스
	public NobDefine.COSTUMESHOP_PERIOD_TYPE periodType;				// 기간 이벤트

	public CostumeShopData(int tbIndex) : base(tbIndex) {
		
	}
}

/// <summary>
/// 계정 스킬 정보
/// </summary>
public class AccountSkillData 
{
    /// <summary>
    /// 리소스 테이블 상의 인덱스
    /// </summary>
    public int tableIndex;

    public NobTableData.PlayerSkillTableData tableData;

    public SkillData skillData;

    public AccountSkillData(int tbIndex)
    {
        this.tableIndex = tbIndex;
        this.tableData = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillData(tbIndex);
        // Skill state is created with the same table index as the account skill row and 0 as its
        // second argument.
        skillData = new SkillData(tbIndex, 0);
    }
}

public class AccountBuffData
{
    public NobTableData.AccountBuffTableData tableData;

    public float endTime;

    public float rate;

    public List<int> itemList;
    
    public AccountBuffData(int tableIndex, float remainTime, float in_rate, List<int> in_itemList)
    {
        tableData = Singleton<WorldData>.Instance.m_tableLoader.GetAccountBuffTableData(tableIndex);
        // endTime is an absolute point on the Time.realtimeSinceStartup clock: remainTime 60 at
        // realtime 1000 gives endTime 1060, so the time left is endTime minus the current
        // realtimeSinceStartup.
        endTime = Time.realtimeSinceStartup + remainTime;
        rate = in_rate;
        // The list reference is stored as given, not copied, so later changes the caller makes to
        // it show here.
        itemList = in_itemList;
    }
}
    

/// <summary>
/// Progress for one quest table row; the constructor loads the row and starts with no progress and
/// every flag false.
/// </summary>
public class QuestInfoData 
{
    public int tableIndex;

    public  NobTableData.QuestTableData tableData;

    // 퀘스트 진행수
    public int ingCount;

    // 퀘스트 클리어 여부
    public bool isComplete;

    // 보상 가능 여부
    public bool isReward;

    // 보상 체크 여부
    public bool isClear;
    // 생성자
    public QuestInfoData(int tbIndex)
    {
        this.tableIndex = tbIndex;
        this.tableData = Singleton<WorldData>.Instance.m_tableLoader.GetQuestData(tbIndex);

        // 개별 퀘스트 진행횟수
        this.ingCount = 0;
        this.isComplete = false;
        this.isReward = false;
        this.isClear = false;
    }

}


public class GarmunData 
{
    public int dbIndex;
    public string garmunName;
    public int markSymbol;
    public int markBackground;
    public int memberCount;
    public NobDefine.JoinOption joinOption;
    public float exp;
    public int level;
    public int rank;
    public int todayCount;
    public int yesterdayCount;
    public string masterNickname;
    public string introduce;
    public string notice;
    public GarmunData (noblesse.Common.GuildInfo info)
    {
        dbIndex = info.guild_uid;
        garmunName = info.guild_name;
        markSymbol = info.symbol_id;                                                                                                   
        markBackground = info.mark_id;
        memberCount = info.member_cnt;
        // join_option is cast straight to the enum, so the server's numeric values must match the
        // enum's values.
        joinOption = (NobDefine.JoinOption)info.join_option;
        exp = info.exp;
        // level is not read from the server record but derived from exp through the guild level
        // table via ConvertGarmunLevel.
        level = ConvertGarmunLevel(exp);
        rank = info.rank;
        todayCount = info.attend_cnt;
        yesterdayCount = info.yester_attend;
        masterNickname = info.master_nick;
        introduce = info.msg;
        notice = info.notify;
    }

    /// <summary>
    /// Maps an exp amount to a guild level with the table loader's GetGuildLevel; this class adds
    /// no rule of its own.
    /// </summary>
    public int ConvertGarmunLevel(float exp)
    {
        return Singleton<WorldData>.Instance.m_tableLoader.GetGuildLevel(exp);
    }
}

public class GarmunMemberData
{
    public int dbIndex;

    public string NickName;

    /// <summary>
    /// The only constructor overwrites this default with the cast of info.grade.
    /// </summary>
    public NobDefine.MemberGrade grade = NobDefine.MemberGrade.Garmun_Grade_Normal;

    public string introduce;

    public int lastLogin;

    public int level;

    public noblesse.Common.ItemInfo leaderInfo;

    // Contribution Point
    public int point;

    public bool attendFlag;

    public int powerwarfareUid;

    public GarmunMemberData(noblesse.Common.GuildMember info)
    {
        this.dbIndex = info.member_uid;
        this.NickName = info.member_nick;
        this.grade = (NobDefine.MemberGrade)info.grade;
        this.introduce = info.msg;
        this.lastLogin = info.last_login;
        this.level = info.level;

        this.leaderInfo = info.leader_info;

        this.point = info.point;
        this.attendFlag = info.attend_flag;

        this.powerwarfareUid = info.power_warfare_uid;
    }
}

public class GarmunBattleMemberInfo
{
    public int uid;
    public string name;
    public noblesse.Common.ItemInfo leaderInfo;
    public bool isBattleFlag;
    public int userHP;
    public int AreaPosition;
    public bool isBattleAbleFlag;
    public int dailyPoint;

    /// <summary>
    /// Empty member: no uid, name or leader, full life from MAX_GARMUNBATTLE_LIFE and zero daily
    /// points; isBattleFlag, AreaPosition and isBattleAbleFlag keep false and 0.
    /// </summary>
    public GarmunBattleMemberInfo()
    {
        uid = 0;
        name = String.Empty;
        leaderInfo = null;
        userHP = NobDefine.Constant.MAX_GARMUNBATTLE_LIFE;
        dailyPoint = 0;
    }

    public GarmunBattleMemberInfo(noblesse.Common.GuildBattleMember info)
    {
        uid = info.user_id;
        name = info.user_name;
        leaderInfo = info.leader_info;

        isBattleFlag = info.battle_flag;
        userHP = info.user_hp;
        AreaPosition = info.user_pos;

        // Positions above 26 mark the member as able to battle: user_pos 27 sets isBattleAbleFlag,
        // 26 or less clears it.
        if (AreaPosition > 26)
        {
            isBattleAbleFlag = true;
        }
        else
        {
            isBattleAbleFlag = false;
        }

        dailyPoint = info.daily_point;
    }
}

public class GarmunBattleMemberComBatInfo
{
    public GarmunBattleMemberInfo memberInfo;
    public List<noblesse.Common.TeamInfo> targetDeckList;
    public noblesse.Common.PlayerSkill targetPlayerSkill;

    /// <summary>
    /// Leaves every field null; the one-member constructor below also leaves both target fields
    /// null.
    /// </summary>
    public GarmunBattleMemberComBatInfo()
    {
    }

    public GarmunBattleMemberComBatInfo(GarmunBattleMemberInfo m_memberInfo)
    {
        memberInfo = m_memberInfo;
        targetDeckList = null;
        targetPlayerSkill = null;
    }

    public GarmunBattleMemberComBatInfo (noblesse.Response.GuildBattleMemberCombatInfo info, GarmunBattleMemberInfo m_memberInfo)
    {
        memberInfo = m_memberInfo;
        // Only the hero list inside target_team_list is kept, not the wrapper object.
        targetDeckList = info.target_team_list.guild_battle_hero_list;
        targetPlayerSkill = info.target_skill;
    }
}

public class GarmunBattlePositionData
{
    public int user_id;
    public int account_level;
    public string member_name;
    public noblesse.Common.ItemInfo member_leaderInfo;
    public int member_position;
    public List<noblesse.Common.TeamInfo> battle_hero_list;
    public float battleTeamPower;

    public GarmunBattlePositionData(noblesse.Common.GuildBattlePosition member_info)
    {
        user_id = member_info.user_id;

        account_level = member_info.member_lv;
        member_name = member_info.member_name;
        member_leaderInfo = member_info.member_leader;
        // member_position is reset to 0 here rather than read from member_info.
        member_position = 0;

        battle_hero_list = member_info.battle_team.guild_battle_hero_list;

        // Team power is summed over every hero slot of every team; battleTeamPower starts at the
        // field default 0 and only grows.
        for (int i = 0; i < battle_hero_list.Count; ++i)
        {
            for (int j = 0; j < battle_hero_list[i].hero_info.Count; ++j)
            {
                // A hero with item_uid 0 counts as an empty slot: no CharData is built and it adds
                // nothing.
                CharData tmpData = battle_hero_list[i].hero_info[j].item_uid == 0 ? null : new CharData(battle_hero_list[i].hero_info[j]);
                if (tmpData != null)
                {
                    Dictionary<NobDefine.CHAR_STAT_TYPE, float> stat = tmpData.GetBaseStat(false);
                    Dictionary<NobDefine.CHAR_STAT_TYPE, float> add = tmpData.GetAddStat(stat);

                    // Base and added values are rounded separately before summing: 100.4 base plus
                    // 20.6 added gives 100 + 21 = 121, while 10.5 plus 10.5 gives 10 + 10 = 20
                    // because Mathf.Round sends halves to the even number.
                    float attPower = (Mathf.Round(stat[NobDefine.CHAR_STAT_TYPE.Attack]) + Mathf.Round(add[NobDefine.CHAR_STAT_TYPE.Attack]));
                    float defPower = (Mathf.Round(stat[NobDefine.CHAR_STAT_TYPE.Defence]) + Mathf.Round(add[NobDefine.CHAR_STAT_TYPE.Defence]));
                    float hpPower = (Mathf.Round(stat[NobDefine.CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(add[NobDefine.CHAR_STAT_TYPE.HealthPoint]));

                    // Each hero adds attack + defence + health; the dictionary indexers need all
                    // three stat keys in both dictionaries or they throw.
                    float totalPower = attPower + defPower + hpPower;
                    battleTeamPower += totalPower;                
                }
            }
        }
    }
}

[System.Serializable]
public class CollectData
{
    public int CollectionIndex;
    public bool isCollectionReward;
    public bool isCollectionRewardAble;
    public bool isMaxLvReward;
    public bool isMaxLvRewardAble;
    public List<int> collection_list = new List<int>();
    public List<int> maxlv_list = new List<int>();
    public NobTableData.CollectTableData tableData;
    public int childCount;
    public CollectData(noblesse.Common.CollectionInfo info)
    {
        CollectionIndex = info.collect_group;
        isCollectionReward = info.collect_reward;
        // The able flags are not in the server record and start false in both constructors.
        isCollectionRewardAble = false;
        isMaxLvReward = info.maxlv_reward;
        isMaxLvRewardAble = false;

        tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCollectTableData(CollectionIndex);

        // childCount counts the non-zero entries of CharGroupIndex, so {3, 0, 7} gives 2; this
        // constructor reads tableData without a null check, so the collection index must exist in
        // the table.
        for (int i = 0; i < tableData.CharGroupIndex.Length; i++)
        {
            if (tableData.CharGroupIndex[i] != 0)
            {
                childCount++;
            }
        }
    }
    /// <summary>
    /// Builds a collection with no rewards taken; a missing table row leaves tableData null and
    /// childCount 0.
    /// </summary>
    public CollectData(int collectIndex)
    {
        CollectionIndex = collectIndex;
        isCollectionReward = false;
        isCollectionRewardAble = false;
        isMaxLvReward = false;
        isMaxLvRewardAble = false;
        tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCollectTableData(CollectionIndex);
        if (tableData != null)
        {
            for (int i = 0; i < tableData.CharGroupIndex.Length; i++)
            {
                if (tableData.CharGroupIndex[i] != 0)
                {
                    childCount++;
                }
            }
        }
    }
}

public class PlayingGameInfo
{
    #region Static Variable
    public static int MAX_REWARD_INDEX = 6;

    #endregion Static Variable

    #region Variable

    private float m_stackTime;
    private float m_lastUpdateTime;
    private int m_lastRewardIdx;

    #endregion Variable

    #region Property

    /// <summary>
    /// Setting the stack time also stamps the current realtime, so GetRealStackTime can add the
    /// seconds elapsed since; the property has no getter.
    /// </summary>
    public float StackTime
    {
        set
        {
            m_stackTime = value;
            m_lastUpdateTime = Time.realtimeSinceStartup;
        }
    }

    public int LastRewardIdx
    {
        get
        {
            return m_lastRewardIdx;
        }
        set
        {
            m_lastRewardIdx = value;
        }
    }
    #endregion Property

    #region Method

    public void SetData(noblesse.Common.EventQuestInfo info)
    {
        StackTime = info.total_second;
        LastRewardIdx = info.last_index;
    }

    /// <summary>
    /// Server seconds plus time elapsed locally: stack 100 set at realtime 50 and read at realtime
    /// 80 gives 130.
    /// </summary>
    public float GetRealStackTime()
    {
        return m_stackTime + (Time.realtimeSinceStartup - m_lastUpdateTime);
    }

    /// <summary>
    /// The table maps the current accumulated time to a reward index; a reward is pending while the
    /// last claimed index is below it, e.g. last 2 and table index 3 gives true.
    /// </summary>
    public bool IsReward()
    {
        int getIndex = Singleton<WorldData>.Instance.m_tableLoader.GetLastRewardTableData(GetRealStackTime());

        return m_lastRewardIdx < getIndex;
    }
    #endregion Method
}

public class AchieveEventInfo
{
    #region Property
    public noblesse.Common.EventQuestInfo EventInfo;
    public NobTableData.AchieveEventTableData tableData;

    // 해당 퀘스트에 포함된 타입 코드가 None일 경우에만 사용할 변수
    public int AchieveIndex;
    /// <summary>
    /// Falls back to None when no table row was found, so a missing row goes through the None
    /// branch of SetData.
    /// </summary>
    public NobDefine.Quest_ActionType Terms
    {
        get
        {
            if (tableData == null)
            {
                return NobDefine.Quest_ActionType.None;
            }

            return (NobDefine.Quest_ActionType)tableData.Terms;
        }
    }

    public bool isReward;
    #endregion Property

    #region Method

    /// <summary>
    /// Reads server progress: the table row at last_index + 1 is the step in progress, and the
    /// passed info has its last_index rewritten in place when it was 0.
    /// </summary>
    public void SetData(noblesse.Common.EventQuestInfo info)
    {
        EventInfo = info;

        // 최초 진행시 last_index 값이 0이므로 이 경우 시작 Index값으로 설정한다.
        info.last_index = info.last_index == 0 ? NobDefine.Constant.EventAchieveIndex : info.last_index;

        // 현재 진행중인 이벤트
        tableData = Singleton<WorldData>.Instance.m_tableLoader.GetAchieveEventTableData(info.last_index + 1);

        // 타입 코드 체크용
        AchieveIndex = info.last_index == NobDefine.Constant.EventFinishIndex ? NobDefine.Constant.EventFinishIndex : info.last_index + 1;

        // 해당 타입 코드가 None일 경우 미리 Clear 여부 체크
        if (Terms.Equals(NobDefine.Quest_ActionType.None))
        {
            // With no action to count, the step is rewardable only when the next index is the
            // finishing row of the achieve table.
            if ( (info.last_index + 1) == Singleton<WorldData>.Instance.m_tableLoader.GetFinishAchieveEventTalbeData((int)NobDefine.AchieveEventType.Achieve_Type).tableIndex )
            {
                isReward = true;
            }
            else
            {
                isReward = false;
            }
        }
        else
        {
            // Counted steps are rewardable once progress reaches the required amount: action_cnt
            // 12 against TermsAmount 10 gives true, 9 gives false.
            isReward = EventInfo.action_cnt >= tableData.TermsAmount ? true : false;
        }
    }

    /// <summary>
    /// Builds a local progress record with zero actions for the step after m_achieveIndex;
    /// tableData.Terms is read without a null check, so that row must exist, and isReward is true
    /// only when it is the finishing row.
    /// </summary>
    public void SetData(int m_achieveIndex)
    {
        tableData = Singleton<WorldData>.Instance.m_tableLoader.GetAchieveEventTableData(m_achieveIndex + 1);

        EventInfo = new noblesse.Common.EventQuestInfo();
        EventInfo.event_type = (int)NobDefine.AchieveEventType.Achieve_Type;
        EventInfo.last_index = m_achieveIndex;
        EventInfo.action_id = tableData.Terms;
        EventInfo.action_cnt = 0;

        AchieveIndex = EventInfo.last_index + 1;
        isReward = m_achieveIndex + 1 == Singleton<WorldData>.Instance.m_tableLoader.GetFinishAchieveEventTalbeData((int)NobDefine.AchieveEventType.Achieve_Type).tableIndex ? true : false;
    }
    #endregion Method
}

/// <summary>
/// Same progression rules as AchieveEventInfo, but first-run progress starts from EventGuideIndex
/// and the finishing row is taken for Guide_Type.
/// </summary>
public class GuideEventInfo
{
    #region Property
    public noblesse.Common.EventQuestInfo EventInfo;
    public NobTableData.AchieveEventTableData tableData;

    // 해당 퀘스트에 포함된 타입 코드가 None일 경우에만 사용할 변수
    public int GuideIndex;
    public NobDefine.Quest_ActionType Terms
    {
        get
        {
            if(tableData == null)
            {
                return NobDefine.Quest_ActionType.None;
            }

            return (NobDefine.Quest_ActionType)tableData.Terms;
        }
    }

    public bool isReward;
    #endregion Property
    #region Method

    public void SetData(noblesse.Common.EventQuestInfo info)
    {
        EventInfo = info;

        // 최초 진행시 last_index 값이 0이므로 이 경우 시작 Index값으로 설정한다.
        info.last_index = info.last_index == 0 ? NobDefine.Constant.EventGuideIndex : info.last_index;

        // 현재 진행중인 이벤트
        tableData = Singleton<WorldData>.Instance.m_tableLoader.GetAchieveEventTableData(info.last_index + 1);

        // 타입 코드 체크용
        GuideIndex = info.last_index == NobDefine.Constant.EventFinishIndex ? NobDefine.Constant.EventFinishIndex : info.last_index + 1;

        // 해당 타입 코드가 None일 경우 미리 Clear 여부 체크
        if (Terms.Equals(NobDefine.Quest_ActionType.None))
        {
            if ((info.last_index + 1) == Singleton<WorldData>.Instance.m_tableLoader.GetFinishAchieveEventTalbeData((int)NobDefine.AchieveEventType.Guide_Type).tableIndex)
            {
                isReward = true;
            }
            else
            {
                isReward = false;
            }
        }
        else
        {
            isReward = EventInfo.action_cnt >= tableData.TermsAmount ? true : false;
        }
    }

    /// <summary>
    /// Local record with event_type Guide_Type and zero actions; the row after m_guideIndex must
    /// exist because its Terms is read directly.
    /// </summary>
    public void SetData(int m_guideIndex)
    {
        tableData = Singleton<WorldData>.Instance.m_tableLoader.GetAchieveEventTableData(m_guideIndex + 1);

        EventInfo = new noblesse.Common.EventQuestInfo();
        EventInfo.event_type = (int)NobDefine.AchieveEventType.Guide_Type;
        EventInfo.last_index = m_guideIndex;
        EventInfo.action_id = tableData.Terms;
        EventInfo.action_cnt = 0;

        GuideIndex = EventInfo.last_index + 1;
        isReward = m_guideIndex + 1 == Singleton<WorldData>.Instance.m_tableLoader.GetFinishAchieveEventTalbeData((int)NobDefine.AchieveEventType.Guide_Type).tableIndex ? true : false;
    }

    #endregion Method
}

public class GarmunRaidData
{
    public CharData raidSupportCharData;
    public int raidSupportCount;
    public int raidRank;
    public int raidAllGarmunCount;
    public long raidMyDamage;
    public long raidGarmunDamage;
    public long raidYesterdayWeekDamage;
    public long curRaidBossHP;
    public int raidPractice;

    public GarmunRaidData()
    {

    }

    /// <summary>
    /// Zero without a support character or with a non-positive count; otherwise improve levels ×
    /// 1750 × count plus table value × level × 30 × count in int arithmetic: levels 3 and 4, count
    /// 2, value 5, level 10 give 24500 + 3000 = 27500.
    /// </summary>
    public int GetRewardAmount()
    {
        if (raidSupportCharData == null || raidSupportCount <= 0)
        {
            return 0;
        }
        else
        {
            int totalItemLv = 0;

            for (int i = 0; i < raidSupportCharData.improveList.Count; i++)
            {
                totalItemLv += raidSupportCharData.improveList[i].level;
            }
            int attackValue = raidSupportCharData.tableData.value * raidSupportCharData.level * 30 * raidSupportCount;
            return (totalItemLv * 1750 * raidSupportCount) + attackValue;
        }
    }
}

public class GarmunMemberRaidData
{
    public string nickName;
    public List<noblesse.Common.ItemInfo> raidCharList = new List<noblesse.Common.ItemInfo>();
    public int raidCount;
    public long raidTotalDamage;
    public int raidFriendDbIndex;
    public CharData raidFriendData;
    public int rank;
    public int level;

    /// <summary>
    /// Personal-rank entries keep the server rank and have no friend character; other entries build
    /// a CharData from raid_hero with lock and new flags cleared and use rank 0.
    /// </summary>
    public GarmunMemberRaidData(noblesse.Common.RaidMemberInfo info, bool isPersonRank)
    {
        nickName = info.nick_name;
        // The field initializer's empty list is replaced by the list from the server team.
        raidCharList = info.raid_team.hero_info;
        raidCount = info.raid_cnt;
        raidTotalDamage = info.total_damage;
        raidFriendDbIndex = info.member_uid;
        raidFriendData = isPersonRank ? null : new CharData(info.raid_hero);
        if (raidFriendData != null)
        {
            raidFriendData.isLock = false;
            raidFriendData.isNew = false;
        }
        rank = isPersonRank ? info.rank : 0;
        level = info.level;
    }

}

public class GarmunBattleMemberContribute
{
    public int m_rank;
    public int m_level;
    public int m_dailyPoint;
    public int m_seasonPoint;
    public noblesse.Common.ItemInfo m_leaderInfo;
    public NobTableData.CharTableData tableData;
    public string m_nickName;

    public GarmunBattleMemberContribute(int rank, noblesse.Common.GuildBattleMemberInfo info)
    {
        m_rank = rank;
        m_level = info.member_level;
        m_dailyPoint = info.daily_point;
        m_seasonPoint = info.season_point;
        m_leaderInfo = info.leader_info;
        // The leader's table row is looked up by item_id, so info.leader_info must not be null.
        tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_leaderInfo.item_id);
        m_nickName = info.member_name;
    }

    /// <summary>
    /// Empty record; every field keeps its default.
    /// </summary>
    public GarmunBattleMemberContribute()
    {
    }
}

public class GarmunBattleYesterDayData
{
    public string m_targetGarmunName;
    public int m_garmunBattlePoint;
    public int m_winState;
    public bool m_isShowResult;

    public GarmunBattleYesterDayData(string name, int point, int winState)
    {
        m_targetGarmunName = name;
        m_garmunBattlePoint = point;
        m_winState = winState;

        string loadDate = BetterPlayerPrefs.GetString(PlayerPrefsDefine.prefixGarmunBattleResult, string.Empty);

        // The result is hidden when the saved value equals today's date as
        // DateTime.Now.ToShortDateString formats it, which follows the current culture; any other
        // saved value shows it.
        if(loadDate == DateTime.Now.ToShortDateString())
        {
            m_isShowResult = false;
        }
        else
        {
            m_isShowResult = true;
        }
    }
}
public class PowerWarfareZoneData
{
    public Dictionary<noblesse.Define.PowerWarfareType, long> m_powerWarfareScore = new Dictionary<noblesse.Define.PowerWarfareType, long>();
    public int m_zoneNumber;
    public noblesse.Define.PowerWarfareType m_firstOccupyPower;
    public noblesse.Define.PowerWarfareType m_curOccupyPower;
    public int m_zoneMyScore;

    /// <summary>
    /// Scores are walked in dictionary enumeration order, zeros are skipped, a higher score takes
    /// the zone, and a score equal to the best so far gives it to the first attacker: Union 5,
    /// Noblesse 5, Werewolf 0 yields the first attacker, Werewolf 7 instead yields Werewolf.
    /// </summary>
    public PowerWarfareZoneData(noblesse.Response.PowerWarfareInfo.PowerWarfareZoneReport info)
    {
        m_zoneNumber = info.zone_number;
        m_firstOccupyPower = (noblesse.Define.PowerWarfareType)info.first_attack_uid;
        m_powerWarfareScore.Add(noblesse.Define.PowerWarfareType.Union, info.union_score);
        m_powerWarfareScore.Add(noblesse.Define.PowerWarfareType.Noblesse,info.noblesse_score);
        m_powerWarfareScore.Add(noblesse.Define.PowerWarfareType.Werewolf, info.werewolf_score);

        Dictionary<noblesse.Define.PowerWarfareType, long>.Enumerator iter = m_powerWarfareScore.GetEnumerator();

        // If every score is 0 the zone keeps this cast 0 value as its occupier.
        m_curOccupyPower = (noblesse.Define.PowerWarfareType)0;
        long lastScore = 0;
        while (iter.MoveNext())
        {
            if (!iter.Current.Value.Equals(0L))
            {
                if (iter.Current.Value > lastScore)
                {
                    m_curOccupyPower = iter.Current.Key;
                    lastScore = iter.Current.Value;
                }
                else if (iter.Current.Value == lastScore)
                {
                    // lastScore is unchanged on a tie, so a later higher score still overrides the
                    // first attacker.
                    m_curOccupyPower = m_firstOccupyPower;
                }
            }
        }
    }

    /// <summary>
    /// Built from a zone info response; m_zoneNumber and m_firstOccupyPower are not set and keep
    /// their defaults, and a tie reads first_attack_uid from info directly.
    /// </summary>
    public PowerWarfareZoneData(noblesse.Response.PowerWarfareZoneInfo info)
    {
        m_powerWarfareScore.Add(noblesse.Define.PowerWarfareType.Union, info.union_zone_score);
        m_powerWarfareScore.Add(noblesse.Define.PowerWarfareType.Noblesse, info.noblesse_zone_score);
        m_powerWarfareScore.Add(noblesse.Define.PowerWarfareType.Werewolf, info.werewolf_zone_score);

        Dictionary<noblesse.Define.PowerWarfareType, long>.Enumerator iter = m_powerWarfareScore.GetEnumerator();

        m_curOccupyPower = (noblesse.Define.PowerWarfareType)0;
        long lastScore = 0;
        while (iter.MoveNext())
        {
            if (!iter.Current.Value.Equals(0L))
            {
                if (iter.Current.Value > lastScore)
                {
                    m_curOccupyPower = iter.Current.Key;
                    lastScore = iter.Current.Value;
                }
                else if (iter.Current.Value == lastScore)
                {
                    m_curOccupyPower = (noblesse.Define.PowerWarfareType)info.first_attack_uid;
                }
            }
        }

        m_zoneMyScore = info.user_zone_score;
    }
}

/// <summary>
/// 유저가 보유하고 있시 아이템 정보들을 정리할 Data
/// </summary>
public class ItemInvenData
{
    /// <summary>
    /// 인벤에 보유하고있는 아이템 리스트
    /// </summary>
    private Dictionary<int, ItemData> itemDic;

    /// <summary>
    /// 아이템을 합칠 슬롯수(아이템소모 단계)
    /// </summary>
    private int m_slotCount;       

    /// <summary>
    /// 아이템 등급 강화시 합칠 슬롯 수(아이템 강화단계)
    /// </summary>
    public int SlotCount 
    {
        get { return m_slotCount; }
        set { m_slotCount = value; }
    }

    /// <summary>
    /// 초기화
    /// </summary>
    public void Init()
    {
        // Must run before GetList, GetCount, Clear, Add, Remove, Subtract and the flag scans,
        // which use itemDic without a null check; calling it again drops every held item.
        itemDic = new Dictionary<int, ItemData>();
    }

    /// <summary>
    /// 아이템 리스트
    /// </summary>
    /// <returns></returns>
    public Dictionary<int, ItemData> GetList()
    {
        // Returns a new filtered dictionary each call, so adding or removing its keys leaves the
        // inventory unchanged.
        return GetRealInvenList();
    }

    /// <summary>
    /// 아이템 수량
    /// </summary>
    public int GetCount()
    {
        // Counts by building the filtered dictionary, so it costs a full scan and excludes
        // equipped items.
        return GetRealInvenList().Count;
    }

    /// <summary>
    /// 아이템 리스트 중 현재 인벤에 보유하고 있는 리스트(장착 캐릭터의 아이템은 제외)
    /// </summary>
    /// <returns></returns>
    public Dictionary<int, ItemData> GetRealInvenList()
    {
        Dictionary<int, ItemData> tmpList = new Dictionary<int, ItemData>();
        Dictionary<int, ItemData>.Enumerator iter = itemDic.GetEnumerator();

        while (iter.MoveNext())
        {
            // Items with isEquipCharacter set are left out; kept entries keep their data-index
            // keys.
            if (!iter.Current.Value.isEquipCharacter)
            {
                tmpList.Add(iter.Current.Key, iter.Current.Value);
            }
        }

        return tmpList;
    }

    /// <summary>
    /// 인벤 초기화
    /// </summary>
    public void Clear()
    {
        // Keeps the same dictionary instance, so Init is not needed again afterwards.
        itemDic.Clear();
    }

    /// <summary>
    /// DBIndex를 이용하여 아이템 정보
    /// </summary>
    public ItemData GetByDbIndex(int DbIndex)
    {
        // Returns null before Init and for any index not held.
        if (itemDic == null) return null;
        
        if (itemDic.ContainsKey(DbIndex))
            return itemDic[DbIndex];

        return null;
    }

    public ItemData GetByTableIndex(int itemIndex)
    {
        
        if (itemDic == null) return null;

        // Linear scan over all items, equipped ones included; the first match in dictionary
        // enumeration order is returned.
        Dictionary<int, ItemData>.Enumerator iter = itemDic.GetEnumerator();

        while (iter.MoveNext())
        {
            if (iter.Current.Value.tableIndex.Equals(itemIndex))
            {
                return iter.Current.Value;
            }
        }

        return null;
    }

    /// <summary>
    /// 아이템 lock 정보 변경
    /// </summary>
    public void SetItemLockData(int DbIndex, bool isLock)
    {
        // DbIndex must be held: GetByDbIndex returns null otherwise and the assignment throws a
        // NullReferenceException.
        ItemData targetItemData = GetByDbIndex(DbIndex);

        targetItemData.isLock = isLock;
    }
    
    /// <summary>
    /// 아이템 추가
    /// </summary>
    public void Add(ItemData data)
    {
        // Entries need a positive data index and a table row with a positive table index; anything
        // else is logged and dropped.
        if ((data.dataIndex <= 0) || (data.tableData == null))
        {
            Debuger.Log("Is invalid item info! (dataIndex : " + data.dataIndex + ")");
            return;
        }

        if ((data.tableData != null) && data.tableData.tableIndex <= 0)
        {
            Debuger.Log("Is invalid item info! (xmlIndex : " + data.tableData.tableIndex + ")");
            return;
        }

        ItemData targetItemData = GetByTableIndex(data.tableData.tableIndex);

        // A consumable merges into a held item with the same table index, so 3 held plus 2 added
        // gives 5, and the incoming entry itself is not stored.
        if(targetItemData != null && data.tableData.category.Equals(NobDefine.ITEM_CATEGORY.Consume))
        {
            targetItemData.amount += data.amount;
        }
        else
        {
            // Other items are stored under their data index; a second entry with an existing key
            // is logged and the held one is kept.
            if(itemDic.ContainsKey(data.dataIndex))
            {
                Debuger.Log("haven't item, but exist dataindex : " + data.dataIndex + ", " + data.tableIndex);
            }
            else
            {
                itemDic.Add(data.dataIndex, data);
            }
        }
    }

    /// <summary>
    /// 아이템 삭제
    /// </summary>
    public void Remove(int DBIndex)
    {
        // Removes by data index; an absent key leaves the dictionary unchanged.
        itemDic.Remove(DBIndex);
    }

    /// <summary>
    /// 아이템 제거
    /// </summary>
    public int Subtract(int DataIndex, int RemoveCount = 1)
    {
        // Returns the remaining amount: amount 5 minus 2 stores and returns 3, minus 5 removes the
        // entry and returns 0, minus 7 logs, keeps 5 and returns -2, and an index not held returns
        // -1.
        Dictionary<int, ItemData>.Enumerator iter = itemDic.GetEnumerator();

        while (iter.MoveNext())
        {
            ItemData item = iter.Current.Value;

            if (item.dataIndex.Equals(DataIndex))
            {
                int currRemain = item.amount - RemoveCount;
                if (currRemain.Equals(0))
                {
                    // Removing during enumeration works here only because the method returns right
                    // after, without calling MoveNext again.
                    itemDic.Remove(DataIndex);
                }
                else if (currRemain < 0)
                {
                    Debuger.Log("ERROR Message : Item Count < 0");
                }
                else
                {
                    item.amount = currRemain;
                }

                return currRemain;
            }
        }

        return -1;
    }

    public void FindSetItem(int charDBIndex)
    {
        // 장비중인 캐릭터를 찾아
        List<ItemData> equipChar = FindEquipItem(charDBIndex);
        if (equipChar.Count <= 0) return;

        for (int i = 0; i < equipChar.Count; i++)
        {
            equipChar[i].tableData.setIndex.Equals(0);
        }
    }

    /// <summary>
    /// 해당 캐릭터 인덱스를 가지고 있는 아이템 리스트
    /// </summary>
    public List<ItemData> FindEquipItem(int charDBIndex)
    {
        List<ItemData> tmpItemList = new List<ItemData>();
        
        // A non-positive character index returns the empty list without scanning.
        if (charDBIndex <= 0) return tmpItemList;
        

        Dictionary<int, ItemData>.Enumerator dicEnu = itemDic.GetEnumerator();
        
        while (dicEnu.MoveNext())
        {
            ItemData item = dicEnu.Current.Value;
            
            // Every item equipped on that character is collected, in enumeration order.
            if (item.equipedCharDbIndex.Equals(charDBIndex))
            {
                tmpItemList.Add(item);
            }
        }

        return tmpItemList;
    }

    /// <summary>
    /// Clears isNew on every item, equipped ones included.
    /// </summary>
    public void SetItemNewFlag()
    {
        Dictionary<int, ItemData>.Enumerator dicEnu = itemDic.GetEnumerator();

        while (dicEnu.MoveNext())
        {
            if (dicEnu.Current.Value.isNew)
            {
                dicEnu.Current.Value.isNew = false;
            }
        }
    }

    /// <summary>
    /// True as soon as any item, equipped or not, is still marked new; false for an empty
    /// inventory.
    /// </summary>
    public bool isNewItem()
    {
        Dictionary<int, ItemData>.Enumerator dicEnu = itemDic.GetEnumerator();

        while (dicEnu.MoveNext())
        {
            if (dicEnu.Current.Value.isNew)
            {
                return true;
            }
        }

        return false;
    }
}
