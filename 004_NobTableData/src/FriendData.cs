using System;
using System.Collections.Generic;

/// <summary>
/// 친구 목록 (친구: state 1, 받은 신청: state 2)과 비밀 던전에 데려간 친구 캐릭터
/// </summary>
public class FriendData
{
    public class HelpChar
    {
        public int uid;
        public CharData data;
    }

    private List<FriendInfo> friendList = new List<FriendInfo>();

    /// <summary>
    /// 비밀 던전에서 빌린 캐릭터 (빌려준 친구 uid, 0은 내 캐릭터)
    /// </summary>
    public List<HelpChar> m_ListHelpChar = new List<HelpChar>();

    public List<FriendInfo> GetList()
    {
        return friendList;
    }

    public void Clear()
    {
        friendList.Clear();
    }

    /// <summary>
    /// A friend already listed under the same uid is replaced, as when a request is accepted.
    /// </summary>
    public void Add(FriendInfo info)
    {
        int index = friendList.FindIndex(f => f.friend_uid == info.friend_uid);

        if (index < 0)
            friendList.Add(info);
        else
            friendList[index] = info;
    }

    public void Del(FriendInfo info)
    {
        friendList.RemoveAll(f => f.friend_uid == info.friend_uid);
    }

    public List<FriendInfo> GetMyFriendList()
    {
        return friendList.FindAll(f => f.state == (int)NobDefine.FriendState.Good);
    }

    public int GetWaitFriendListCount()
    {
        return friendList.FindAll(f => f.state == 2).Count;
    }

    public bool IsAlreadyFriend(int uid)
    {
        return GetMyFriendList().Exists(f => f.friend_uid == uid);
    }

    public void SetHeartSendTime(int uid, DateTime sendTime)
    {
        FriendInfo info = friendList.Find(f => f.friend_uid == uid);

        if (info != null)
            info.lastSendHeartTime = sendTime;
    }

    /// <summary>
    /// The friend's hero has been summoned; it cannot be summoned again until the list reloads.
    /// </summary>
    public void SuccessUseFriend(int uid)
    {
        FriendInfo info = friendList.Find(f => f.friend_uid == uid);

        if (info != null)
            info.summon_flag = false;
    }

    public void ClearHelpData()
    {
        m_ListHelpChar.Clear();
    }

    public void AddHelpData(int uid, CharData data)
    {
        m_ListHelpChar.Add(new HelpChar() { uid = uid, data = data });
    }

    public CharData GetHelpCharData(int dbIndex)
    {
        HelpChar help = m_ListHelpChar.Find(h => h.data.dbIndex == dbIndex);
        return help == null ? null : help.data;
    }

    public List<int> GetHelpPlayerUIDs()
    {
        return m_ListHelpChar.ConvertAll(h => h.uid);
    }
}
