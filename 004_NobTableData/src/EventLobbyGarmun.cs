/*
 * Switches the window between a view for players without a registered garmun (search and create
 * tabs) and one for registered players (info, member, manager, approve, ranking, raid and battle
 * panels). Draw sends CHECK_JOIN_GUILD. The reply stores RegisterGuild or WaitGuild in WorldData,
 * builds whichever UI subtree is missing, then calls OnGarmunState to pick the visible panel. The
 * static IsRaidMove and IsGuildBattleMove flags ask for the raid or battle tab. For a registered
 * player they divert OnGarmunState into GetGuildInfo, whose reply selects that tab and clears both
 * flags. Each toggle handler hides the sibling panels and shows one, and m_toggles feeds the
 * label-colour refresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventLobbyGarmun : WindowBase
{
    /// <summary>
    /// Cleared by Draw and set by the first PlayUISound call after it, so the handler that
    /// OnGarmunState calls directly stays silent and later taps make a sound.
    /// </summary>
    private bool isToggleSound;
    /// <summary>
    /// Assigned in Init and cleared in OnDestroy, so it is null whenever no window is alive.
    /// </summary>
    public static EventLobbyGarmun instance = null;
    /// <summary>
    /// When true and the player is registered, OnGarmunState hands off to GetGuildInfo and the raid
    /// tab opens. OnGarmunState clears it for unregistered players, and a successful
    /// OnReciveGuildInfo clears it for registered ones.
    /// </summary>
    public static bool IsRaidMove;
    /// <summary>
    /// Same role as IsRaidMove, but for the battle tab.
    /// </summary>
    public static bool IsGuildBattleMove;
    /// <summary>
    /// Cached in Init. Every FindChild path below is relative to it, so Init must run before either
    /// InitUI method.
    /// </summary>
    private Transform m_transform;
    /// <summary>
    /// Stays null until InitUI_Wait runs. ReceiveCheckJoinGarmun tests it for null to build the
    /// non-registered subtree only once.
    /// </summary>
    private GameObject m_nonRegisterUI;
    public SearchGarmun m_registerTab;
    public CreateGarmun m_createGarmunTab;
    private NoblessToggle m_toggle_register;
    private NoblessToggle m_toggle_create;
    /// <summary>
    /// Stays null until InitUI_Regist runs and serves as that method's build-once guard, as
    /// m_nonRegisterUI does for InitUI_Wait.
    /// </summary>
    private GameObject m_registerUI;
    private GarmunApprove m_approveUI;
    public GarmunInformation m_infoUI;
    public OnGarmunManager m_ManagerUI;
    private GarmunMemberInformation m_MemberUI;
    private GarmunRanking m_rankingUI;
    public Garmun_Raid m_raidUI;
    public OnGarmunBattle m_garmunBattleUI;
    private NoblessToggle m_toggle_info;
    private NoblessToggle m_toggle_member;
    private NoblessToggle m_toggle_manager;
    private NoblessToggle m_toggle_approve;
    private NoblessToggle m_toggle_ranking;
    private NoblessToggle m_toggle_raid;
    private NoblessToggle m_toggle_garmunBattle;
    /// <summary>
    /// Gathers the toggles from both InitUI methods for InvalidateToggles. Each method runs at most
    /// once, so no toggle is added twice.
    /// </summary>
    private List<NoblessToggle> m_toggles = new List<NoblessToggle>();
    /// <summary>
    /// A separate info panel for viewing some other garmun, found in Init whatever the player's
    /// registration state.
    /// </summary>
    public GarmunInformation m_unLikeInfoUI;

    public override void UiInit()
    {
        base.UiInit();
        // Init has to run here, before any Draw, because the server reply path dereferences
        // m_transform.
        Init();
    }

    protected override void Draw()
    {
        base.Draw();
        // Resetting the flag mutes the first toggle handler that OnGarmunState runs after the
        // reply.
        this.isToggleSound = false;
        // Nothing is shown until the reply arrives; the lazy subtree building and tab choice
        // happen in ReceiveCheckJoinGarmun.
        this.SendCheckJoinGarmun();
    }

    public override void Show()
    {
        base.Show();
    }

    public override void Close()
    {
        base.Close();
    }

    /// <summary>
    /// Selects the info toggle and clears the rest without calling any handler. The null checks let
    /// it run before InitUI_Regist has found the toggles.
    /// </summary>
    public void ToggleReset()
    {
        if (m_toggle_info != null)
        {
            m_toggle_info.Set(true);
        }

        if (m_toggle_member != null)
        {
            m_toggle_member.Set(false);
        }

        if (m_toggle_ranking != null)
        {
            m_toggle_ranking.Set(false);
        }

        if (m_toggle_approve != null)
        {
            m_toggle_approve.Set(false);
        }

        if (m_toggle_manager != null)
        {
            m_toggle_manager.Set(false);
        }

        if (m_toggle_raid != null)
        {
            m_toggle_raid.Set(false);
        }

        if (m_toggle_garmunBattle != null)
        {
            m_toggle_garmunBattle.Set(false);
        }
    }

    public void OnGarmunState()
    {
        // A move request by a registered player skips the normal tab logic. GetGuildInfo's reply
        // selects the requested tab and clears the flags. An unregistered player falls through,
        // and the flags are dropped just below.
        if (IsRaidMove == true || IsGuildBattleMove == true)
        {
            if (Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild != 0)
            {
                GetGuildInfo();
                return;
            }
        }
        IsRaidMove = false;
        IsGuildBattleMove = false;

        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild == 0)
        {
            // The not-registered path records the current month in prefs and drops the garmun TCP
            // connection before showing the search/create view.
            BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixGarmunBattleSeasonMonth, DateTime.Now.Month);
            Singleton<GarmunTCPNetwork>.Instance.Disconnect();
            NGUITools.SetActive(m_nonRegisterUI, true);
            NGUITools.SetActive(m_registerUI, false);
            // The register tab is forced on and create off. OnToggleRegister is then called
            // directly, so the view is drawn whatever Set does with events.
            m_toggle_create.Set(false);
            m_toggle_register.Set(true);
            OnToggleRegister();
        }
        else
        {
            // Starts the network only when it is not already connected, so repeated redraws don't
            // restart it.
            if (Singleton<GarmunTCPNetwork>.Instance.IsConnected() == false)
            {
                Singleton<GarmunTCPNetwork>.Instance.start_network();
            }
            
            // A null GarmunMemberData leaves the grade at Normal.
            NobDefine.MemberGrade playerGrade = NobDefine.MemberGrade.Garmun_Grade_Normal;

            if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData != null)
            {
                playerGrade = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade;
            }

            // The approve and manager toggles appear only when the grade's integer value is below
            // 3. A grade casting to 2 shows them; 3 or more hides them.
            NGUITools.SetActive(m_toggle_approve.gameObject, ((int)playerGrade < 3) ? true : false);
            NGUITools.SetActive(m_toggle_manager.gameObject, ((int)playerGrade < 3) ? true : false);
            NGUITools.SetActive(m_nonRegisterUI, false);
            NGUITools.SetActive(m_registerUI, true);

            // Keeps the current tab across redraws with priority raid, then member, then battle.
            // Every other tab, including ranking, approve and manager, falls back to info.
            if (m_toggle_raid.value == true)
            {
                m_toggle_info.Set(false);
                m_toggle_member.Set(false);
                m_toggle_ranking.Set(false);
                m_toggle_approve.Set(false);
                m_toggle_manager.Set(false);
                m_toggle_raid.Set(true);
                m_toggle_garmunBattle.Set(false);
                OnToggleRaid();
            }
            else if (m_toggle_member.value == true)
            {
                m_toggle_info.Set(false);
                m_toggle_member.Set(true);
                m_toggle_ranking.Set(false);
                m_toggle_approve.Set(false);
                m_toggle_manager.Set(false);
                m_toggle_raid.Set(false);
                m_toggle_garmunBattle.Set(false);
                OnToggleMember();
            }
            else if (m_toggle_garmunBattle.value == true)
            {
                m_toggle_info.Set(false);
                m_toggle_member.Set(false);
                m_toggle_ranking.Set(false);
                m_toggle_approve.Set(false);
                m_toggle_manager.Set(false);
                m_toggle_raid.Set(false);
                m_toggle_garmunBattle.Set(true);
                OnToggleGarmunBattle();
            }
            else
            {
                m_toggle_info.Set(true);
                m_toggle_member.Set(false);
                m_toggle_ranking.Set(false);
                m_toggle_approve.Set(false);
                m_toggle_manager.Set(false);
                m_toggle_raid.Set(false);
                m_toggle_garmunBattle.Set(false);
                OnToggleInfo();
            }

            // The label colours are refreshed for all seven toggles after the programmatic Set
            // calls.
            m_toggle_info.GetComponent<UIToggleChangeLabelColor>().invalidate();
            m_toggle_member.GetComponent<UIToggleChangeLabelColor>().invalidate();
            m_toggle_ranking.GetComponent<UIToggleChangeLabelColor>().invalidate();
            m_toggle_approve.GetComponent<UIToggleChangeLabelColor>().invalidate();
            m_toggle_manager.GetComponent<UIToggleChangeLabelColor>().invalidate();
            m_toggle_raid.GetComponent<UIToggleChangeLabelColor>().invalidate();
            m_toggle_garmunBattle.GetComponent<UIToggleChangeLabelColor>().invalidate();
        }
    }

    private void SendCheckJoinGarmun()
    {
        noblesse.Request request = new noblesse.Request();
        request.command = noblesse.Request.Command.CHECK_JOIN_GUILD;
        
        // The same handler serves the success and failure callbacks, so it branches on res.result
        // itself.
        Singleton<NetWork.NetworkManager>.Instance.Send(request, new Action<noblesse.Response>(ReceiveCheckJoinGarmun), new Action<noblesse.Response>(ReceiveCheckJoinGarmun), true);
    }

    void ReceiveCheckJoinGarmun(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            // Sets IsGarmunInfoRefresh on the WorldData guild data for every successful reply.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh = true;
            
            // A positive uid with guild_grade 10 is stored as WaitGuild and any other grade as
            // RegisterGuild; the other field is not touched. For example, uid 57 with grade 10
            // sets WaitGuild=57 and keeps the earlier RegisterGuild.
            if (res.check_join_guild.guild_uid > 0)
            {
                if (res.check_join_guild.guild_grade == 10)
                {
                    Singleton<WorldData>.Instance.m_playerData.m_guildData.WaitGuild = res.check_join_guild.guild_uid;
                }
                else
                {
                    Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild = res.check_join_guild.guild_uid;
                }
            }
            else
            {
                // For a uid of 0 or less both fields take that value, so a 0 clears both
                // registration and waiting.
                Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild = res.check_join_guild.guild_uid;
                Singleton<WorldData>.Instance.m_playerData.m_guildData.WaitGuild = res.check_join_guild.guild_uid;
            }

            // Registration is judged from the stored RegisterGuild, which the grade-10 branch
            // leaves at its earlier value.
            bool IsRegister = Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild != 0;

            if (IsRegister)
            {
                if (m_registerUI == null)
                {
                    InitUI_Regist();
                }
                // The member panel is redrawn through its static instance on every registered
                // reply, even when another tab ends up selected.
                GarmunMemberInformation.instance.Draw();
            }
            else
            {
                if (m_nonRegisterUI == null)
                {
                    InitUI_Wait();
                }
            }

            // Only the toggle bar that fits the registration state is active. Both paths are
            // looked up, whichever subtree was built.
            m_transform.FindChild("NonRegisterUI/Toggle_NonRegister").gameObject.SetActive(!IsRegister);
            m_transform.FindChild("RegisterUI/Toggle_Register").gameObject.SetActive(IsRegister);

            // Must follow the lazy InitUI calls, because OnGarmunState dereferences the toggle
            // fields they assign.
            OnGarmunState();
        }
        else
        {
            // On failure the raw result enum name is shown as a toast, and no state changes.
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    void Init()
    {
        instance = this;
        this.m_transform = base.transform;

        // The other-garmun panel is found and initialised on every UiInit.
        m_unLikeInfoUI = m_transform.FindChild("View_GarmunInfo").GetComponent<GarmunInformation>();
        m_unLikeInfoUI.Init();
    }

    void InitUI_Wait()
    {
        // Assigning this first makes the null guard in ReceiveCheckJoinGarmun skip later calls.
        m_nonRegisterUI = m_transform.FindChild("NonRegisterUI").gameObject;

        m_registerTab = m_transform.FindChild("NonRegisterUI/RegisterTab").GetComponent<SearchGarmun>();
        m_registerTab.Init();
        m_createGarmunTab = m_transform.FindChild("NonRegisterUI/CreateGarmunTab").GetComponent<CreateGarmun>();
        m_createGarmunTab.Init();

        m_toggle_register = m_transform.FindChild("NonRegisterUI/Toggle_NonRegister/toggle_register").GetComponent<NoblessToggle>();
        // NGUI's EventDelegate binds by method-name string, so renaming OnToggleRegister or
        // OnToggleCreate silently breaks these bindings.
        EventDelegate register_event_1 = new EventDelegate(this, "OnToggleRegister");
        EventDelegate.Add(m_toggle_register.onChange, register_event_1);

        m_toggle_create = m_transform.FindChild("NonRegisterUI/Toggle_NonRegister/toggle_create").GetComponent<NoblessToggle>();
        EventDelegate register_event_2 = new EventDelegate(this, "OnToggleCreate");
        EventDelegate.Add(m_toggle_create.onChange, register_event_2);

        m_toggles.Add(m_toggle_create);
        m_toggles.Add(m_toggle_register);
    }

    void InitUI_Regist()
    {
        // Assigning this first makes later null checks in ReceiveCheckJoinGarmun skip this method.
        m_registerUI = m_transform.FindChild("RegisterUI").gameObject;

        m_approveUI = m_transform.FindChild("RegisterUI/GarmunApprove").GetComponent<GarmunApprove>();
        m_approveUI.Init();

        m_infoUI = m_transform.FindChild("RegisterUI/GarmunInfo").GetComponent<GarmunInformation>();
        m_infoUI.Init();
        m_ManagerUI = m_transform.FindChild("RegisterUI/GarmunManager").GetComponent<OnGarmunManager>();
        m_ManagerUI.Init();

        m_MemberUI = m_transform.FindChild("RegisterUI/GarmunMember").GetComponent<GarmunMemberInformation>();
        m_MemberUI.Init();

        m_rankingUI = m_transform.FindChild("RegisterUI/GarmunRanking").GetComponent<GarmunRanking>();
        m_rankingUI.Init();

        m_raidUI = m_transform.FindChild("RegisterUI/GarmunRaid").GetComponent<Garmun_Raid>();
        m_raidUI.Init();

        m_garmunBattleUI = m_transform.FindChild("RegisterUI/GarmunBattle").GetComponent<OnGarmunBattle>();
        m_garmunBattleUI.Init();

        // The seven toggles below are bound by handler name, so each string must match an OnToggle
        // method exactly.
        m_toggle_info = m_transform.FindChild("RegisterUI/Toggle_Register/toggle_info").GetComponent<NoblessToggle>();
        EventDelegate event_1 = new EventDelegate(this, "OnToggleInfo");
        EventDelegate.Add(m_toggle_info.onChange, event_1);

        m_toggle_member = m_transform.FindChild("RegisterUI/Toggle_Register/toggle_member").GetComponent<NoblessToggle>();
        EventDelegate event_2 = new EventDelegate(this, "OnToggleMember");
        EventDelegate.Add(m_toggle_member.onChange, event_2);

        m_toggle_manager = m_transform.FindChild("RegisterUI/Toggle_Register/toggle_manager").GetComponent<NoblessToggle>();
        EventDelegate event_3 = new EventDelegate(this, "OnToggleManager");
        EventDelegate.Add(m_toggle_manager.onChange, event_3);

        m_toggle_approve = m_transform.FindChild("RegisterUI/Toggle_Register/toggle_approve").GetComponent<NoblessToggle>();
        EventDelegate event_4 = new EventDelegate(this, "OnToggleApprove");
        EventDelegate.Add(m_toggle_approve.onChange, event_4);

        m_toggle_ranking = m_transform.FindChild("RegisterUI/Toggle_Register/toggle_ranking").GetComponent<NoblessToggle>();
        EventDelegate event_5 = new EventDelegate(this, "OnToggleRanking");
        EventDelegate.Add(m_toggle_ranking.onChange, event_5);

        m_toggle_raid = m_transform.FindChild("RegisterUI/Toggle_Register/toggle_raid").GetComponent<NoblessToggle>();
        EventDelegate event_6 = new EventDelegate(this, "OnToggleRaid");
        EventDelegate.Add(m_toggle_raid.onChange, event_6);

        m_toggle_garmunBattle = m_transform.FindChild("RegisterUI/Toggle_Register/toggle_garmunBattle").GetComponent<NoblessToggle>();
        EventDelegate event_7 = new EventDelegate(this, "OnToggleGarmunBattle");
        EventDelegate.Add(m_toggle_garmunBattle.onChange, event_7);

        // The order of these adds does not matter, because InvalidateToggles treats every entry
        // the same.
        m_toggles.Add(m_toggle_approve);
        m_toggles.Add(m_toggle_info);
        m_toggles.Add(m_toggle_manager);
        m_toggles.Add(m_toggle_member);
        m_toggles.Add(m_toggle_ranking);
        m_toggles.Add(m_toggle_raid);
        m_toggles.Add(m_toggle_garmunBattle);
    }

    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// The first call after Draw only sets the flag; every later call plays "ui_tap".
    /// </summary>
    private void PlayUISound()
    {
        if (this.isToggleSound)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_tap", 0f, 1f);
            return;
        }
        this.isToggleSound = true;
    }

    public void OnToggleRegister()
    {
        PlayUISound();
        InvalidateToggles();
        // Each handler hides the sibling panels before calling Show on its own panel, which leaves
        // only that panel visible.
        NGUITools.SetActive(m_createGarmunTab.gameObject, false);
        m_registerTab.ShowRegister();
    }

    public void OnToggleCreate()
    {
        PlayUISound();
        InvalidateToggles();
        NGUITools.SetActive(m_registerTab.gameObject, false);
        m_createGarmunTab.Show();
    }

    public void OnToggleRanking()
    {
        PlayUISound();
        InvalidateToggles();
        // Each registered-tab handler hides the other six panels. A new panel needs a hide line
        // added to every one of these handlers.
        NGUITools.SetActive(m_MemberUI.gameObject, false);
        NGUITools.SetActive(m_ManagerUI.gameObject, false);
        NGUITools.SetActive(m_approveUI.gameObject, false);
        NGUITools.SetActive(m_infoUI.gameObject, false);
        NGUITools.SetActive(m_raidUI.gameObject, false);
        NGUITools.SetActive(m_garmunBattleUI.gameObject, false);
        m_rankingUI.Show();
    }

    public void OnToggleRaid()
    {
        PlayUISound();
        InvalidateToggles();
        NGUITools.SetActive(m_MemberUI.gameObject, false);
        NGUITools.SetActive(m_ManagerUI.gameObject, false);
        NGUITools.SetActive(m_approveUI.gameObject, false);
        NGUITools.SetActive(m_infoUI.gameObject, false);
        NGUITools.SetActive(m_rankingUI.gameObject, false);
        NGUITools.SetActive(m_garmunBattleUI.gameObject, false);
        m_raidUI.Show();
    }

    public void OnToggleGarmunBattle()
    {
        PlayUISound();
        InvalidateToggles();
        NGUITools.SetActive(m_MemberUI.gameObject, false);
        NGUITools.SetActive(m_ManagerUI.gameObject, false);
        NGUITools.SetActive(m_approveUI.gameObject, false);
        NGUITools.SetActive(m_infoUI.gameObject, false);
        NGUITools.SetActive(m_rankingUI.gameObject, false);
        NGUITools.SetActive(m_raidUI.gameObject, false);
        m_garmunBattleUI.Show();
    }

    public void OnToggleInfo()
    {
        PlayUISound();
        InvalidateToggles();
        NGUITools.SetActive(m_MemberUI.gameObject, false);
        NGUITools.SetActive(m_ManagerUI.gameObject, false);
        NGUITools.SetActive(m_approveUI.gameObject, false);
        NGUITools.SetActive(m_rankingUI.gameObject, false);
        NGUITools.SetActive(m_raidUI.gameObject, false);
        NGUITools.SetActive(m_garmunBattleUI.gameObject, false);
        m_infoUI.Show();
    }

    public void OnToggleMember()
    {
        PlayUISound();
        InvalidateToggles();
        NGUITools.SetActive(m_infoUI.gameObject, false);
        NGUITools.SetActive(m_ManagerUI.gameObject, false);
        NGUITools.SetActive(m_approveUI.gameObject, false);
        NGUITools.SetActive(m_rankingUI.gameObject, false);
        NGUITools.SetActive(m_raidUI.gameObject, false);
        NGUITools.SetActive(m_garmunBattleUI.gameObject, false);
        m_MemberUI.Show();
    }

    public void OnToggleManager()
    {
        PlayUISound();
        InvalidateToggles();
        NGUITools.SetActive(m_infoUI.gameObject, false);
        NGUITools.SetActive(m_MemberUI.gameObject, false);
        NGUITools.SetActive(m_approveUI.gameObject, false);
        NGUITools.SetActive(m_rankingUI.gameObject, false);
        NGUITools.SetActive(m_raidUI.gameObject, false);
        NGUITools.SetActive(m_garmunBattleUI.gameObject, false);
        m_ManagerUI.Show();
    }

    public void OnToggleApprove()
    {
        PlayUISound();
        InvalidateToggles();
        NGUITools.SetActive(m_infoUI.gameObject, false);
        NGUITools.SetActive(m_MemberUI.gameObject, false);
        NGUITools.SetActive(m_ManagerUI.gameObject, false);
        NGUITools.SetActive(m_rankingUI.gameObject, false);
        NGUITools.SetActive(m_raidUI.gameObject, false);
        NGUITools.SetActive(m_garmunBattleUI.gameObject, false);
        m_approveUI.Show();
    }

    public void InvalidateToggles()
    {
        // Assumes every collected toggle has a UIToggleChangeLabelColor component, since
        // GetComponent's result is dereferenced directly.
        for (int i = 0; i < m_toggles.Count; i++)
        {
            m_toggles[i].GetComponent<UIToggleChangeLabelColor>().invalidate();
        }
    }

    public void ShowOtherGuildInfo(int guildUID)
    {
        noblesse.Request request = new noblesse.Request();
        request.command = noblesse.Request.Command.FIND_GUILD_INFO;
        request.find_guild_info = new noblesse.Request.FindGuildInfo();
        request.find_guild_info.find_type = 1;
        // The uid passed in picks which garmun the server looks up; the answer goes to
        // ReceiveGarmunData.
        request.find_guild_info.guild_uid = guildUID;

        Singleton<NetWork.NetworkManager>.Instance.Send(request, new Action<noblesse.Response>(ReceiveGarmunData), new Action<noblesse.Response>(ReceiveGarmunData), true);
    }

    /// <summary>
    /// Failures other than JOIN_GUILD_INVALID produce no message here.
    /// </summary>
    void ReceiveGarmunData(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            // The reply is wrapped in GarmunData and shown in m_unLikeInfoUI, separate from the
            // player's own info panel.
            OnUnLikeGarmunInfo(new GarmunData(res.find_guild_info.guild_info));
        }
        else if(res.result == noblesse.Response.Result.JOIN_GUILD_INVALID)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_424"));
        }
    }

    public void OnUnLikeGarmunInfo(GarmunData info)
    {
        m_unLikeInfoUI.UnLikeInfo(info);
    }

    public void OnUnLikeGarmunClose()
    {
        // This only deactivates the panel; its content stays until the next UnLikeInfo call.
        m_unLikeInfoUI.gameObject.SetActive(false);
    }

    /// <summary>
    /// Reached from OnGarmunState when a move flag is set for a registered player. Its reply does
    /// the tab selection.
    /// </summary>
    public void GetGuildInfo()
    {
        noblesse.Request request = new noblesse.Request();
        request.command = noblesse.Request.Command.GET_GUILD_INFO;
        
        Singleton<NetWork.NetworkManager>.Instance.Send(request, new Action<noblesse.Response>(OnReciveGuildInfo), new Action<noblesse.Response>(OnReciveGuildInfo), true);
    }

    void OnReciveGuildInfo(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            GarmunBattleYesterDayData battleYesterDay = new GarmunBattleYesterDayData(res.get_guild_info.battle_guild_name, res.get_guild_info.battle_point, res.get_guild_info.win_status);
            // Yesterday's battle opponent, points and win status go into WorldData before the
            // garmun data itself.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData = battleYesterDay;

            GarmunData garmunData = new GarmunData(res.get_guild_info.guild_info);

            Singleton<WorldData>.Instance.m_playerData.m_guildData.AddGarmunData(garmunData);
            // RegisterGuild is overwritten with the returned dbIndex after the data is added.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild = garmunData.dbIndex;

            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonRank = res.get_guild_info.season_rank;
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonScore = res.get_guild_info.season_score;
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonReward = res.get_guild_info.season_cash;
            // Uses the same grade rule as OnGarmunState: approve and manager toggles show only for
            // grade values below 3.
            NobDefine.MemberGrade playerGrade = NobDefine.MemberGrade.Garmun_Grade_Normal;

            if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData != null)
            {
                playerGrade = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade;
            }
            
            NGUITools.SetActive(m_toggle_approve.gameObject, ((int)playerGrade < 3) ? true : false);
            NGUITools.SetActive(m_toggle_manager.gameObject, ((int)playerGrade < 3) ? true : false);
            NGUITools.SetActive(m_nonRegisterUI, false);
            NGUITools.SetActive(m_registerUI, true);
            m_toggle_info.Set(false);
            m_toggle_member.Set(false);
            m_toggle_ranking.Set(false);
            m_toggle_approve.Set(false);
            m_toggle_manager.Set(false);
            // Raid and battle toggles mirror the move flags, and the rest are cleared. If both
            // flags are true, OnToggleRaid runs first and OnToggleGarmunBattle then hides the raid
            // panel, so battle ends up shown.
            m_toggle_raid.Set(IsRaidMove);
            m_toggle_garmunBattle.Set(IsGuildBattleMove);
            
            if (IsRaidMove == true)
                OnToggleRaid();

            if (IsGuildBattleMove == true)
                OnToggleGarmunBattle();

            m_toggle_info.GetComponent<UIToggleChangeLabelColor>().invalidate();
            m_toggle_member.GetComponent<UIToggleChangeLabelColor>().invalidate();
            m_toggle_ranking.GetComponent<UIToggleChangeLabelColor>().invalidate();
            m_toggle_approve.GetComponent<UIToggleChangeLabelColor>().invalidate();
            m_toggle_manager.GetComponent<UIToggleChangeLabelColor>().invalidate();
            m_toggle_raid.GetComponent<UIToggleChangeLabelColor>().invalidate();
            m_toggle_garmunBattle.GetComponent<UIToggleChangeLabelColor>().invalidate();
            // The flags are cleared only on success. The failure branches below leave them set.
            IsRaidMove = false;
            IsGuildBattleMove = false;
        }
        else if(res.result == noblesse.Response.Result.INVALID_GUILD_INFO)
        {
            // An invalid-guild reply shows a message, removes the cached garmun data and opens the
            // Guild UI type instead.
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_405"), null, "CloseWindow", UIWidget.Pivot.Center);
            Singleton<WorldData>.Instance.m_playerData.m_guildData.RemoveGarmunData();
            LobbyUIManager.Instance.Open(NobDefine.UI_Type.Guild);
        }
        else if(res.result == noblesse.Response.Result.JOIN_GUILD_INVALID)
        {
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_406"), null, "CloseWindow", UIWidget.Pivot.Center);
        }
    }
}
