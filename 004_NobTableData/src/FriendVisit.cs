/*
 * Handles three actions against another user: visiting their lobby, sending them a friend request
 * and starting a friendly battle. Each action checks local conditions, fills a Request and sends
 * it through NetworkManager, passing the same handler for both callbacks, so the handler branches
 * on res.result. The target's nickname, level and uid are kept in the properties between the send
 * and the response, because the handlers receive only the Response. Init publishes the window
 * through the static Instance, which OnDestroy clears.
 */
using noblesse;
using UnityEngine;

public class FriendVisit : WindowBase
{
    /// <summary>
    /// Set in Init and reset to null in OnDestroy, so it is null before UiInit runs and after the
    /// window is destroyed.
    /// </summary>
    public static FriendVisit Instance;
    private Transform m_transform;

    private string m_nickName;

    public string NickName
    {
        get { return m_nickName; }
        set { m_nickName = value; }
    }

    private int m_userLevel;

    public int UserLevel
    {
        get { return m_userLevel; }
        set { m_userLevel = value; }
    }

    private int m_leaderIndex;

    public int LeaderIndex
    {
        get { return m_leaderIndex; }
        set { m_leaderIndex = value; }
    }

    private int m_visitUserDataIndex;

    public int VisitUserDataIndex
    {
        get { return m_visitUserDataIndex; }
        set { m_visitUserDataIndex = value; }
    }

    public override void UiInit()
    {
        base.UiInit();

        Init();
    }

    protected override void Draw()
    {
        base.Draw();
    }

    public override void Show()
    {
        base.Show();

        // Flags the lobby as being in visit mode whenever this window is shown.
        LobbyUIManager.Instance.IsVisit = true;
    }

    public override void Close()
    {
        base.Close();
    }

    private void Init()
    {
        Instance = this;
        m_transform = transform;
    }

    /// <summary>
    /// Compares by nickname, so a target with the player's own nickname gets a toast and nothing is
    /// sent. The three values are stored before sending so that ReceiveVisitUser and the later
    /// friend-request or battle calls can read them.
    /// </summary>
    public void OnVisit(string nickName, int userLevel, int userIdx)
    {
        if (nickName.Equals(Singleton<WorldData>.Instance.m_playerData.NickName))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_752"));
            return;
        }

        NickName = nickName;
        UserLevel = userLevel;
        VisitUserDataIndex = userIdx;

        var request = new Request();
        request.command = Request.Command.VISIT_USER;
        request.visit_user = new Request.VisitUser();
        request.visit_user.target_uid = VisitUserDataIndex;

        Singleton<NetWork.NetworkManager>.Instance.Send(request, ReceiveVisitUser, ReceiveVisitUser, true);
    }

    private void ReceiveVisitUser(Response res)
    {
        if (res.result == Response.Result.SUCCESS)
        {
            // Finds the leader by matching each hero's item_uid to reader_uid and stores that
            // hero's item_id. If several heroes match, the last one wins; if none match,
            // LeaderIndex keeps its previous value.
            for (int i = 0; i < res.visit_user.user_info.hero_info.Count; i++)
            {
                if (res.visit_user.user_info.hero_info[i].item_uid == res.visit_user.user_info.reader_uid)
                {
                    LeaderIndex = res.visit_user.user_info.hero_info[i].item_id;
                }
            }
            // Opens the visit window, loads the friend's heroes into the lobby background, fills
            // the profile, then hides the player's own character objects.
            LobbyUIManager.Instance.Open(NobDefine.UI_Type.FriendVisit);
            LobbyUIManager.Instance.lobbyBackgroundManager.LoadFriendCharacter(res.visit_user.user_info.hero_info);
            EventLobbyProfile.Instance.SetVisitUserData(UserLevel, NickName, LeaderIndex, res.visit_user.profile);
            LobbyUIManager.Instance.characterObjectManager.SetActive(false);
        }
        else if (res.result == Response.Result.USER_NOT_FOUND)
        {
            // Clearing the target uid and leader on failure means later friend requests or battles
            // do not go to the previous target.
            VisitUserDataIndex = 0;
            LeaderIndex = 0;

            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_460"));
        }
        else
        {
            VisitUserDataIndex = 0;
            LeaderIndex = 0;

            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    private void OnDestroy()
    {
        Instance = null;
    }

    private void ShowFriendProfile()
    {

        // Looks up the character row for LeaderIndex. When the table has none, nothing is created
        // or opened.
        NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(LeaderIndex);
        if (charData == null)
        {
            return;
        }

        // 캐릭터 생성.
        LobbyUIManager.Instance.characterObjectManager.LoadCharacter(charData, new Vector3(-255.0f, -220.0f, -1.0f), Vector3.one, 0);

        // 유저 프로필 팝업.
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.Profile);

        LobbyUIManager.Instance.characterObjectManager.SetActive(true);
    }

    private void OnUserChattingOut()
    {
    }

    private void SendFriendRequest()
    {
        // A full friend list or an existing friendship stops the request before any network
        // traffic.
        if (Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetMyFriendList().Count >= NobDefine.Constant.MAX_FRIEND_COUNT)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_941"));
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.m_FriendData.IsAlreadyFriend(m_visitUserDataIndex))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_942"));
            return;
        }

        var request = new Request();
        request.command = Request.Command.FRIEND_COMMAND;
        request.friend_command = new Request.FriendCommand();
        request.friend_command.command = Define.FriendCommand.FRIEND_REQUEST;
        request.friend_command.target_uid = m_visitUserDataIndex;

        Singleton<NetWork.NetworkManager>.Instance.Send(request, ReceiveFriendRequest, ReceiveFriendRequest, true);
    }

    /// <summary>
    /// The server can still refuse because the player's or the target's friend list is full, and
    /// each case has its own toast. Any other failure shows the raw result name.
    /// </summary>
    private void ReceiveFriendRequest(Response res)
    {
        if (res.result == Response.Result.SUCCESS)
        {
            CommonMsgBox.ShowToastMessageByStringKey("ToastMsg_1002");
        }
        else if (res.result == Response.Result.FRIEND_MAX_COUNT)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_978"));
        }
        else if (res.result == Response.Result.FRIEND_OPPENENT_MAX_COUNT)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_979"));
        }
        else
        {
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    private void OnClickFriendBattle()
    {
        StartFriendBattle(NickName, UserLevel, VisitUserDataIndex);
    }

    /// <summary>
    /// Can be called with a target other than the visited user. It rejects the player's own
    /// nickname and an empty current deck before sending.
    /// </summary>
    public void StartFriendBattle(string nickName, int level, int userIndex)
    {
        if (nickName.Equals(Singleton<WorldData>.Instance.m_playerData.NickName) == true)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_5490"));
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.GetCurDeckEmpty())
        {
            CommonMsgBox.ShowMsgBox(ButtonType.ONEBUTTON, LanguageManager.GetText("UiText_923"), 26, null, "CloseWindow", null, "CloseWindow", UIWidget.Pivot.Center);
            return;
        }

        // Only nickname and level are stored for OnFriendBattle. The uid goes straight into the
        // request, and VisitUserDataIndex is left unchanged.
        NickName = nickName;
        UserLevel = level;

        Request request = new Request();
        request.command = Request.Command.FRIEND_SHIP_FIGHT;
        request.friend_ship_fight = new Request.FriendShipFight();
        request.friend_ship_fight.target_uid = userIndex;

        Singleton<NetWork.NetworkManager>.Instance.Send(request, OnFriendBattle, OnFriendBattle, true);
    }

    private void OnFriendBattle(Response res)
    {
        if (res.result != Response.Result.SUCCESS)
        {
            CommonMsgBox.ShowToastMessage(res.result.ToString());
            return;
        }

        // enemy 정보 파악.
        FriendInfo friendInfo = new FriendInfo();
        // The enemy record is built from the stored nickname and level plus the server's fight
        // data, then set to use the main deck.
        friendInfo.nick_name = NickName;
        friendInfo.lv = UserLevel;

        // 유저데이터에 상대코드 추가.
        Response.FriendShipFight user_data = res.friend_ship_fight;
        Singleton<WorldData>.Instance.m_enemyData.SetPlayerPvpData(friendInfo, user_data, false);
        Singleton<WorldData>.Instance.m_enemyData.SetDeckNum(NobDefine.DECK_NUM.DECK_MAIN, false);

        // 로컬 저장.
        StageData storyData = Singleton<WorldData>.Instance.m_playerData.m_StageData;
        storyData.CurMode = Define.DungeonMode.FRIEND_BATTLE;
        // Stage value 2001 is written as both the last and the recent entry for FRIEND_BATTLE. The
        // scene name below is read back from that last entry, so these calls must come before
        // GetInfo.
        storyData.SetLastInfo(Define.DungeonMode.FRIEND_BATTLE, 2001);
        storyData.SetRecentInfo(Define.DungeonMode.FRIEND_BATTLE, 2001);
        storyData.IsFriendBattle = true;

        // 씬변경.
        string sceneName = storyData.GetInfo(Define.DungeonMode.FRIEND_BATTLE).LastInfo.sceneName;
        // The scene load runs as a coroutine on the WorldData singleton rather than on this
        // window.
        Singleton<WorldData>.Instance.StartCoroutine(Singleton<WorldData>.Instance.LoadScene(sceneName, true));
    }
}
