/*
 * Client-side models for other accounts: a base account record, wave ranking rows, the player's
 * wave dungeon state, guild and guild member records, and a friend record that extends the
 * server's friend type. The static Convert methods copy server response objects field by field
 * into these models. FriendInfo.Convert also turns second counts into DateTime values.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using static noblesse.Common;
using static noblesse.Response;
using UnityEngine;

public class AccountInfo
{
    public int accountUid = -1;
    public string charName = string.Empty;
    public int level = 0;
    /// <summary>
    /// Starts with a new ItemInfo, so leaderInfo is non-null on a default instance.
    /// </summary>
    public ItemInfo leaderInfo = new ItemInfo();
}

public class WaveRankInfo : AccountInfo
{
    public int rank = 0;
    public WaveInfo waveInfo = null;

    public static WaveRankInfo Convert(WaveRankingList.WaveRank data)
    {
        return new WaveRankInfo()
        {
            accountUid = data.user_id,
            charName = data.nick_name,
            leaderInfo = data.leader_info,
            level = data.level,
            rank = data.rank,
            waveInfo = data.wave_info,
        };
    }
}

public class MyWaveDungeonInfo
{
    public int guage_last_reward = 0;
    public WaveInfo cur_info = null;
    public int guage_score = 0;
    public int cur_ranking = 0;
    public bool rank_reward = false;
    public int total_cnt = 0;
    public List<WaveDungeonInfo.WaveList> wave_list = null;

    /// <summary>
    /// Convert does not copy wave_list, so it stays null.
    /// </summary>
    public static MyWaveDungeonInfo Convert(WaveDungeonInfo info)
    {
        return new MyWaveDungeonInfo()
        {
            guage_last_reward = info.guage_last_reward,
            cur_info = info.cur_info,
            guage_score = info.guage_score,
            cur_ranking = info.cur_ranking,
            rank_reward = info.rank_reward,
            total_cnt = info.total_cnt,
        };
    }
}

public class GuildInfo
{
    public int uid = -1;
    public string name = string.Empty;
    public int level = 0;
    public System.DateTime createTime;
    public List<string> notices = null;
    public int markBackIdx;
    public int MarkFrontIdx;
    public List<GuildMemberInfo> members = new List<GuildMemberInfo>();
    public bool isFreeJoin = false;
    public int rank = 0;
}

public class GuildMemberInfo : AccountInfo
{
    public int grade = 0;
    public int contribution_ratio = 0;
    public System.DateTime lastLogin;
    public string userDesc;
    public System.DateTime lastCheck;
}

public class FriendInfo : noblesse.Common.FriendInfo
{
    public System.DateTime lastLoginTime;
    public System.DateTime lastSendHeartTime;
    public bool is_dummyChar = false;
    public int CharMaxLevel = 0;
    public int CharMaxGrade = 0;
    public int PowerWarfareUID = 0;
    public List<int> attack_skill = null;
    public List<int> defense_skill = null;
    public List<ItemInfo> hero_info = null;
    public int reader_uid;

    public void MakeDateTime()
    {
        // last_login counts seconds already elapsed and is subtracted, so 3600 gives one hour
        // before now. friend_point_time counts seconds ahead and is added.
        lastLoginTime = System.DateTime.Now.AddSeconds(-last_login);
        lastSendHeartTime = System.DateTime.Now.AddSeconds(friend_point_time);
    }

    public static FriendInfo Convert(noblesse.Common.FriendInfo info)
    {
        FriendInfo getInfo = new FriendInfo();
        getInfo.friend_point_time = info.friend_point_time;
        getInfo.friend_uid = info.friend_uid;
        getInfo.last_login = info.last_login;
        getInfo.leader_info = info.leader_info;
        getInfo.lv = info.lv;
        getInfo.nick_name = info.nick_name;
        getInfo.PowerWarfareUID = info.power_warfare_uid;
        getInfo.state = info.state;
        getInfo.summon_flag = info.summon_flag;
        getInfo.team_info = info.team_info;

        // When the server sent team info, the leader uid and hero list are lifted out of it;
        // otherwise they keep their defaults of 0 and null.
        if (getInfo.team_info != null)
        {
            getInfo.reader_uid = info.team_info.reader_uid;
            getInfo.hero_info = getInfo.team_info.hero_info;
        }

        // The times are computed from the clock at conversion and stay fixed afterwards.
        getInfo.MakeDateTime();
        return getInfo;
    }
}
