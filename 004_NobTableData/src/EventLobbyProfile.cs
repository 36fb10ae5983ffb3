/*
 * Drives the lobby profile window, which shows either the player's own account or another user's
 * profile, and handles editing the introduction and changing the nickname. Init resolves every
 * widget by child path and binds buttons to methods of this class by name. Show fills the view
 * from local WorldData unless the lobby is in visit mode, where the caller supplies the data
 * through SetVisitUserData. Introduction edits and nickname changes are sent as network requests,
 * and local player data is updated only in their success callbacks. InputNickName and the public
 * m_overlap_flag are written from outside and checked by OverlapNickName before the change request
 * is sent.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using static noblesse.Common;
using static noblesse.Define;

/// <summary>
/// Noblesse, 프로필 보기
/// </summary>
public class EventLobbyProfile : WindowBase
{
    #region Members

    /// <summary>
    /// Backing store for InputNickName. OverlapNickName, StartChangeNickName and the failure toast
    /// read it, and an empty value fails the first validation check.
    /// </summary>
    private string m_InputNickName = string.Empty;

    /// <summary>
    /// Shown when the player's own introduction is an empty string. It is loaded once in Init from
    /// the language table.
    /// </summary>
    private string default_Introduce;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy. The new modifier hides an inherited member with the
    /// same name.
    /// </summary>
    public new static EventLobbyProfile Instance;

    #region Account Setting

    private Transform m_transform;

    private NoblessButton m_btnNickChange;

    /// <summary>
    /// OverlapNickName sends the change request only while this is true. Within this class it is
    /// only ever reset to false, after a change succeeds or fails, so each new attempt needs it set
    /// to true again from outside.
    /// </summary>
    public bool m_overlap_flag;

    /// <summary>
    /// Shows the guild name or fallback text, then " / ", then the nickname.
    /// </summary>
    private UILabel m_lbNick_Garmun;

    // Player Level
    private UILabel m_lbLevel;
    private UISlider m_slider;
    private UILabel m_lbSliderValue;

    // Account Skill
    private NoblessButton m_btnAccountSkill;

    #endregion

    #region Account Informaiton

    // Introduce
    private UILabel m_lbIntroduce;

    // Change Introduce
    private NoblessButton m_btnPRChange;

    /// <summary>
    /// Introduction edit panel. It is hidden in Init, in both data setters, on Close and after a
    /// successful save.
    /// </summary>
    private GameObject m_objIntroduce;

    private UIInput m_inputIntroduce;

    private NoblessButton m_btnIntroduceOK;

    private NoblessButton m_btnIntroduceClose;

    // 기록
    private UILabel m_lbStageInfo;
    private UILabel m_lbPVPInfo;
    private UILabel m_lbWaveInfo;
    private UILabel m_lbInfinityInfo;

    #endregion

    #region Leader Status

    private UISprite m_capa;

    private UILabel m_name;

    private UISprite m_rank;

    #endregion

    private NoblessButton m_btnLeaderChange;

    /// <summary>
    /// Set to true when the leader change flow is opened. This class never reads it.
    /// </summary>
    public bool b_isLeaderChange;

    #endregion

    #region Properties

    public string InputNickName
    {
        get { return m_InputNickName; }
        set { m_InputNickName = value; }
    }

    #endregion

    private NoblessButton m_btnClose;

    /// <summary>
    /// Created on first use and reused afterwards, parented under the rank sprite.
    /// </summary>
    GameObject PVPRankEffect;
    GameObject PVERankEffect;

    #region Functions

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// Init has to run before Show, because every widget field stays null until it does.
    /// </summary>
    public override void UiInit()
    {
        base.UiInit();

        Init();
    }

    public override void Show()
    {
        base.Show();

        // In visit mode Show leaves whatever the labels already hold, because the requester calls
        // SetVisitUserData.
        if (LobbyUIManager.Instance.IsVisit)
        {
            // 방문 상태 : 요청받는 방식으로 변경되어 호출부에서 함수 호출해준다.
        }
        else
        {
            SetPersonalData();
        }
    }


    /// <summary>
    /// Unloads the character model placed by either data setter and hides the introduction editor
    /// before the base class closes the window.
    /// </summary>
    public override void Close()
    {
        // LoadCharacter한 녀석 클리어.
        LobbyUIManager.Instance.characterObjectManager.ClearCharacter();

        // PR 열려있으면 닫아줌.
        CloseChangeIntroduce();

        base.Close();
    }

    void closeWindow()
    {
        LobbyUIManager.Instance.CloseWindow();
    }

    /// <summary>
    /// A renamed child path makes FindChild return null, and the chained GetComponent then throws.
    /// Button handlers are bound by method-name strings, so renaming a handler also means updating
    /// its string here.
    /// </summary>
    void Init()
    {
        m_transform = transform;

        default_Introduce = LanguageManager.GetText("00102");

        // Puts HighPanel one depth above this window's panel so its contents draw on top. For
        // example, a window depth of 10 gives HighPanel 11.
        m_transform.FindChild("HighPanel").GetComponent<UIPanel>().depth = this.GetComponent<UIPanel>().depth + 1;

        // 계정/길드레벨 정보
        m_btnLeaderChange = m_transform.FindChild("HighPanel/Btn_LeaderChange").GetComponent<NoblessButton>();
        m_btnLeaderChange.setMethod(this.gameObject, "OnShowLeaderChange", string.Empty, string.Empty);

        #region Account Setting

        m_lbNick_Garmun = m_transform.FindChild("AccountInfoUI/bg_nick_garmun/lb_nick_garmun").GetComponent<UILabel>();

        // 닉네임 변경
        m_btnNickChange = m_transform.FindChild("AccountInfoUI/Btn_Change").GetComponent<NoblessButton>();
        m_btnNickChange.setMethod(this.gameObject, "ShowChangeNickName", string.Empty, string.Empty);


        // Player Level
        m_lbLevel = m_transform.FindChild("AccountLevelUI/Text_Level").GetComponent<UILabel>();
        m_slider = m_transform.FindChild("AccountLevelUI/ExpSlider").GetComponent<UISlider>();
        m_lbSliderValue = m_transform.FindChild("AccountLevelUI/ExpSlider/value").GetComponent<UILabel>();

        // Account Skill
        m_btnAccountSkill = m_transform.FindChild("AccountLevelUI/Btn_AccountSkill").GetComponent<NoblessButton>();
        m_btnAccountSkill.setMethod(this.gameObject, "OnShowAccountSkill", string.Empty, string.Empty);

        #endregion

        #region Account Information

        m_lbIntroduce = m_transform.FindChild("IntroduceUI/Text").GetComponent<UILabel>();

        m_btnPRChange = m_transform.FindChild("IntroduceUI/Btn_Change").GetComponent<NoblessButton>();
        m_btnPRChange.setMethod(this.gameObject, "ShowChangePR", string.Empty, string.Empty);

        // Change Introduce 
        m_objIntroduce = m_transform.FindChild("IntroduceUI/Introduce_Mod").gameObject;

        m_inputIntroduce = m_transform.FindChild("IntroduceUI/Introduce_Mod/Input").GetComponent<UIInput>();

        m_btnIntroduceOK = m_transform.FindChild("IntroduceUI/Introduce_Mod/Btn_Ok").GetComponent<NoblessButton>();
        m_btnIntroduceOK.setMethod(this.gameObject, "StartIntroduce", string.Empty, string.Empty);

        m_btnIntroduceClose = m_transform.FindChild("IntroduceUI/Introduce_Mod/Btn_Cancel").GetComponent<NoblessButton>();
        m_btnIntroduceClose.setMethod(this.gameObject, "CloseChangeIntroduce", string.Empty, string.Empty);

        NGUITools.SetActive(m_objIntroduce, false);

        m_lbStageInfo = m_transform.FindChild("InfoUI/Text_StageInfo/Text").GetComponent<UILabel>();
        m_lbPVPInfo = m_transform.FindChild("InfoUI/Text_PVPInfo/Text").GetComponent<UILabel>();
        m_lbWaveInfo = m_transform.FindChild("InfoUI/Text_WaveInfo/Text").GetComponent<UILabel>();
        m_lbInfinityInfo = m_transform.FindChild("InfoUI/Text_InfinityInfo/Text").GetComponent<UILabel>();

        #endregion

        #region Status

        m_capa = m_transform.FindChild("background0/capa").GetComponent<UISprite>();

        m_name = m_transform.FindChild("background0/name").GetComponent<UILabel>();

        m_rank = m_transform.FindChild("background0/rank").GetComponent<UISprite>();

        #endregion

        m_btnClose = m_transform.FindChild("btnClose").GetComponent<NoblessButton>();
        m_btnClose.setMethod(this.gameObject, "closeWindow", string.Empty, string.Empty);
    }

    /// <summary>
    /// 자신의 프로필보기.
    /// </summary>
    void SetPersonalData()
    {
        NGUITools.SetActive(m_objIntroduce, false);
        NGUITools.SetActive(m_btnLeaderChange.gameObject, true);

        #region Account Setting

        int account_level = Singleton<WorldData>.Instance.m_playerData.Level;
        NGUITools.SetActive(m_slider.gameObject, true);
        // Experience ratio for the current level, taken from the account table row for that level.
        // For example, Exp 450 with maxExp 1200 gives 0.375, which is shown as "37.50%". Float
        // division means a maxExp of zero yields Infinity or NaN instead of throwing.
        float rate = (float)Singleton<WorldData>.Instance.m_playerData.Exp / (float)Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(account_level).maxExp;
        m_slider.value = rate;
        // N2 formats using the current culture, so the decimal separator follows the device
        // locale.
        m_lbSliderValue.text = Util.CombineString(new string[] { (rate * 100).ToString("N2"), "%" });
        NGUITools.SetActive(m_slider.gameObject, true);

        m_lbLevel.text = Util.CombineString(new string[] { "Lv.", account_level.ToString() });

        // Nickname / Guildname
        m_lbNick_Garmun.text = Util.CombineString(new string[] { (Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData() == null) ? LanguageManager.GetText("UiText_871") : Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().garmunName, " / ", Singleton<WorldData>.Instance.m_playerData.NickName });

        NGUITools.SetActive(m_btnAccountSkill.gameObject, true);

        NGUITools.SetActive(m_btnNickChange.gameObject, true);

        #endregion

        #region Account Information

        StageData stage_data = Singleton<WorldData>.Instance.m_playerData.m_StageData;
        // A LastIdx of 0 for Challenge mode means no stage is recorded, so fallback text is shown.
        // Otherwise the group and stage indices of LastInfo fill the format string.
        if (stage_data.GetInfo(DungeonMode.Challenge).LastIdx == 0)
        {
            m_lbStageInfo.text = LanguageManager.GetText("UiText_872");
        }
        else
        {
            NobTableData.MapInfoData last_clear_stage_info = stage_data.GetInfo(DungeonMode.Challenge).LastInfo;
            m_lbStageInfo.text = string.Format(LanguageManager.GetText("UiText_873"), last_clear_stage_info.groupIndex,
                                                                              last_clear_stage_info.stageIndex);
        }

        string pvp_win = Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.winCnt.ToString();
        string pvp_lose = Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.loseCnt.ToString();
        m_lbPVPInfo.text = string.Format(LanguageManager.GetText("UiText_339"), pvp_win, pvp_lose);

        // Shows the wave stage, plus the wave score with thousands separators.
        m_lbWaveInfo.text = string.Format(LanguageManager.GetText("UiText_874"), Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData.cur_info.wave_stage.ToString(),
                                                                                   Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData.cur_info.wave_score));

        // 0 shows fallback text. Any other value shows LastIdx minus 4000, so 4012 is shown as 12.
        int tower_last_stage_index = stage_data.GetInfo(DungeonMode.Infinity).LastIdx;
        m_lbInfinityInfo.text = (tower_last_stage_index == 0) ? LanguageManager.GetText("UiText_875")
                                                                  : string.Format(LanguageManager.GetText("UiText_876"), (stage_data.GetInfo(DungeonMode.Infinity).LastIdx - 4000).ToString());
        #endregion

        // Only an exact empty string falls back to default_Introduce.
        if (Singleton<WorldData>.Instance.m_playerData.Introduce == string.Empty)
        {
            m_lbIntroduce.text = default_Introduce;
        }
        else
        {
            m_lbIntroduce.text = Singleton<WorldData>.Instance.m_playerData.Introduce.ToString();
        }


        #region Leader Status

        // If the main leader index resolves to no owned character, the method returns here, and
        // the capacity icon, name, rank and model keep their previous values.
        CharData leader_char = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(Singleton<WorldData>.Instance.m_playerData.GetMainLeader());
        if (leader_char == null)
            return;

        m_capa.spriteName = Util.GetCharacterCapaIconName(leader_char.tableData);
        m_capa.color = Util.GetCharacterCapaBackgroundColor(leader_char.tableData);

        m_name.text = leader_char.tableData.name;

        // Both effects are hidden first, so at most the one matching the current awaken type is
        // switched back on below.
        if (PVPRankEffect != null)
        {
            PVPRankEffect.SetActive(false);
        }

        if (PVERankEffect != null)
        {
            PVERankEffect.SetActive(false);
        }

        // A non-awakened leader uses "Rank0" followed by the table value, so a value of 5 gives
        // the sprite "Rank05".
        if (leader_char.tableData.wakenType == NobDefine.AWAKE_TYPE.Not_Awaken)
        {
            m_rank.spriteName = Util.CombineString("Rank0" + leader_char.tableData.value.ToString());
        }
        else if (leader_char.tableData.wakenType == NobDefine.AWAKE_TYPE.PVE_Awaken)
        {
            if (PVPRankEffect == null)
            {
                // Loaded and instantiated once. Later calls reuse it, re-parent it under m_rank
                // and reset its local position and scale so it sits centred on the rank icon.
                PVPRankEffect = Instantiate(ResourcesLoader.Load("UI/Effect/StarShine_Sal_Lobby")) as GameObject;
            }

            PVPRankEffect.SetActive(true);
            PVPRankEffect.transform.parent = m_rank.transform;

            PVPRankEffect.transform.localPosition = Vector3.zero;
            PVPRankEffect.transform.localScale = Vector3.one;

            m_rank.spriteName = "PVE_Rank06";
        }
        else if (leader_char.tableData.wakenType == NobDefine.AWAKE_TYPE.PVP_Awaken)
        {
            if (PVERankEffect == null)
            {
                PVERankEffect = Instantiate(ResourcesLoader.Load("UI/Effect/StarShine_Tu_Lobby")) as GameObject;
            }

            PVERankEffect.SetActive(true);
            PVERankEffect.transform.parent = m_rank.transform;

            PVERankEffect.transform.localPosition = Vector3.zero;
            PVERankEffect.transform.localScale = Vector3.one;

            m_rank.spriteName = "PVP_Rank06";
        }

        // MakePixelPerfect resizes the sprite to its native size, and the scale is then reset to
        // one so the transform does not carry stale scaling.
        m_rank.MakePixelPerfect();
        m_rank.transform.localScale = Vector3.one;

        // Loads the model at a fixed local position with the leader's equipped costume, then shows
        // it.
        LobbyUIManager.Instance.characterObjectManager.LoadCharacter(leader_char.tableData, new Vector3(-255, -220, -1), Vector3.one, leader_char.costumeIndex);
        LobbyUIManager.Instance.characterObjectManager.SetActive(true);

        #endregion
    }


    /// <summary>
    /// Fills the view from a profile supplied by the caller. Exp slider, account skill, leader
    /// change and nickname buttons are hidden because they act only on the player's own account.
    /// </summary>
    public void SetVisitUserData(int level, string nickName, int leaderIndex, noblesse.Common.Profile profile)
    {
        // 방문상태
        NGUITools.SetActive(m_btnAccountSkill.gameObject, false);
        NGUITools.SetActive(m_btnLeaderChange.gameObject, false);
        NGUITools.SetActive(m_objIntroduce, false);

        #region Account Setting

        int account_level = level;
        NGUITools.SetActive(m_slider.gameObject, false);

        m_lbLevel.text = Util.CombineString(new string[] { "Lv", account_level.ToString() });

        // An empty guild_name shows the same fallback text used for a player with no guild.
        m_lbNick_Garmun.text = Util.CombineString(new string[] { profile.guild_name == string.Empty ?
            LanguageManager.GetText("UiText_871") : profile.guild_name, " / ", nickName });

        NGUITools.SetActive(m_btnNickChange.gameObject, false);

        #endregion

        #region Account Information

        // The stage id is resolved through the map table. An unknown id returns null and shows
        // fallback text.
        NobTableData.MapInfoData last_clear_stage_info = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(profile.last_stage_id);
        if (last_clear_stage_info == null)
        {
            m_lbStageInfo.text = LanguageManager.GetText("UiText_875");
        }
        else
        {
            m_lbStageInfo.text = string.Format(LanguageManager.GetText("UiText_873"), last_clear_stage_info.groupIndex,
                                                                              last_clear_stage_info.stageIndex);
        }

        m_lbPVPInfo.text = string.Format(LanguageManager.GetText("UiText_339"), profile.pvp_win, profile.pvp_lose);

        m_lbWaveInfo.text = string.Format(LanguageManager.GetText("UiText_874"), profile.wave_info.wave_stage,
                                                                                   Util.NumToCommaStr(profile.wave_info.wave_score));

        // 0 shows fallback text. Otherwise the id minus 4000 is shown, as in SetPersonalData.
        m_lbInfinityInfo.text = (profile.last_tower_id == 0) ? LanguageManager.GetText("UiText_875")
                                                                 : string.Format(LanguageManager.GetText("UiText_876"), profile.last_tower_id - 4000);

        #endregion

        // Shown as received, with no default text substituted.
        m_lbIntroduce.text = profile.memo.ToString();

        #region Leader Status

        // The leader comes from the character table instead of owned characters, so the model
        // below loads with costume index 0 and no SetActive call.
        NobTableData.CharTableData leader_char = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(leaderIndex);
        if (leader_char == null)
            return;

        m_capa.spriteName = Util.GetCharacterCapaIconName(leader_char);
        m_capa.color = Util.GetCharacterCapaBackgroundColor(leader_char);

        m_name.text = leader_char.name;

        if (PVPRankEffect != null)
        {
            PVPRankEffect.SetActive(false);
        }

        if (PVERankEffect != null)
        {
            PVERankEffect.SetActive(false);
        }

        // Uses the same sprite choice as SetPersonalData, but no shine effect is created or shown
        // here.
        if (leader_char.wakenType == NobDefine.AWAKE_TYPE.Not_Awaken)
        {
            m_rank.spriteName = Util.CombineString("Rank0" + leader_char.value.ToString());
        }
        else if (leader_char.wakenType == NobDefine.AWAKE_TYPE.PVE_Awaken)
        {
            m_rank.spriteName = "PVE_Rank06";
        }
        else if (leader_char.wakenType == NobDefine.AWAKE_TYPE.PVP_Awaken)
        {
            m_rank.spriteName = "PVP_Rank06";
        }

        m_rank.MakePixelPerfect();
        m_rank.transform.localScale = Vector3.one;

        LobbyUIManager.Instance.characterObjectManager.LoadCharacter(leader_char, new Vector3(-255, -220, -1), Vector3.one, 0);

        #endregion
    }

    /// <summary>
    /// 'Noblesse / Introduce, 소개 힌트 박스 노출'
    /// </summary>
    void ShowChangePR()
    {
        // The input is not cleared, so it still holds the last typed text.
        NGUITools.SetActive(m_objIntroduce, true);
    }

    /// <summary>
    /// 소개 변경
    /// </summary>
    void StartIntroduce()
    {
        // Length is counted in UTF-16 characters. An over-limit value shows a toast and nothing is
        // sent.
        if (m_inputIntroduce.value.Length > NobDefine.Constant.LIMIT_INTRODUCE_LENGTHEN)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00103");
            return;
        }

        noblesse.Request request = new noblesse.Request();

        request.command = noblesse.Request.Command.PROFILE_MEMO;

        request.profile_memo = new noblesse.Request.ProfileMemo();
        request.profile_memo.memo = m_inputIntroduce.value;

        // OnChangeIntroduce receives the server response.
        Singleton<NetWork.NetworkManager>.Instance.Send(request, OnChangeIntroduce);
    }

    void OnChangeIntroduce(noblesse.Response res)
    {
        // On success, the stored introduction and the label take the input's value as it is when
        // the response arrives. Any other result leaves the editor open with no message.
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            // Success
            Singleton<WorldData>.Instance.m_playerData.Introduce = m_inputIntroduce.value;
            m_lbIntroduce.text = m_inputIntroduce.value;
            CloseChangeIntroduce();
        }
    }


    /// <summary>
    /// 소개 변경 창을 닫습니다.
    /// </summary>
    void CloseChangeIntroduce()
    {
        NGUITools.SetActive(m_objIntroduce, false);
    }

    #endregion

    #region Implement Logics related to changing names

    void ShowChangeNickName()
    {
        
        // Visit mode blocks the nickname change.
        if (LobbyUIManager.Instance.IsVisit)
            return;

        // Passes this object and the name OverlapNickName so the popup's action calls back into
        // this window.
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Nickname_Change, false, this.gameObject, "OverlapNickName", string.Empty, string.Empty, null, "Close");
    }

    /// <summary>
    /// Check on whether nick name is overlapped
    /// </summary>
    void OverlapNickName()
    {
        // Checks run in a fixed order: empty, unchanged, character set, spaces, length, profanity,
        // the overlap flag and then ruby balance. The first failure shows its toast and stops the
        // chain.
        if (InputNickName == string.Empty)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00176");
            return;
        }

        if (InputNickName == Singleton<WorldData>.Instance.m_playerData.NickName)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_877"));
            return;
        }

        // Accepts only one or more Hangul syllables, ASCII letters or digits from start to end.
        if (!Regex.IsMatch(InputNickName, "^[가-힣a-zA-Z0-9]+$"))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_39"));
            return;
        }
                
        if(Util.isContainSpcae(InputNickName))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_38"));
            return;
        }

        // Length is counted in characters, so "가나" (2) passes and a 9-letter name fails.
        if (InputNickName.Length < 2 || InputNickName.Length > 8)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_40"));
            return;
        }

        if (!ProfanityFilter.validateName(InputNickName))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_41"));
            return;
        }

        if (!m_overlap_flag)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_397"));
            return;
        }

        // When rubies fall short of the change cost, the lack-goods popup opens with its callback
        // targeting the popup box itself, and no request is sent.
        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Ruby) < NobDefine.Constant.NICKNAME_CHANGE_RUBY)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Ruby;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
            return;
        }


        StartChangeNickName();
    }

    void StartChangeNickName()
    {
        noblesse.Request request = new noblesse.Request();

        request.command = noblesse.Request.Command.CHANGE_NICK_NAME;

        request.change_nick_name = new noblesse.Request.ChangeNickName();
        request.change_nick_name.change_nickname = InputNickName;
        // Sets create_flag to true and registers separate success and failure callbacks.
        request.change_nick_name.create_flag = true;

        Singleton<NetWork.NetworkManager>.Instance.Send(request, OnChangeNickName, OnChangeNickNameFailed);
    }



    void OnChangeNickName(noblesse.Response res)
    {
        // A non-success result that reaches this callback changes nothing and shows no message.
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            // Success
            m_overlap_flag = false;

            Singleton<WorldData>.Instance.m_playerData.NickName = InputNickName;

            m_lbNick_Garmun.text = Util.CombineString(new string[] { (Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData() == null) 
                        ? LanguageManager.GetText("UiText_871") 
                        : Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().garmunName, " / ",
                        Singleton<WorldData>.Instance.m_playerData.NickName });


            Singleton<SDKManager>.Instance.LogSpendCredits("Item", "CharNameChange", res.change_nick_name.use_cash);
            // Deducts the use_cash amount reported in the response, not the local constant checked
            // earlier.
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Ruby, -res.change_nick_name.use_cash);

            // Refreshes the top menu's profile display and closes the nickname popup before the
            // leader model is reloaded.
            LobbyUIManager.Instance.topMenu.SetProfileData();
            LobbyUIManager.Instance.m_lobbyPopupBox.Close();

            // 닉변경후 자신의 대표캐릭터 보여줌.
            CharData leader_char = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(Singleton<WorldData>.Instance.m_playerData.GetMainLeader());
            if (leader_char == null)
                return;

            LobbyUIManager.Instance.characterObjectManager.LoadCharacter(leader_char.tableData, new Vector3(-255, -220, -1), Vector3.one, leader_char.costumeIndex);
            LobbyUIManager.Instance.characterObjectManager.SetActive(true);
        }
    }


    /// <summary>
    /// Whatever the cause of the failure, the flag is cleared and a toast built from the attempted
    /// nickname is shown.
    /// </summary>
    void OnChangeNickNameFailed(noblesse.Response res)
    {
        m_overlap_flag = false;

        string text = string.Format(LanguageManager.GetText("00177"),  InputNickName); // 닉네임{0} 은(는) 이미 사용하고 있는 닉네임입니다.
        CommonMsgBox.ShowToastMessage(text);
    }

    #endregion

    #region NGUI 이벤트 함수 - 버튼에 이벤트 설정 된 함수를 여기에 모아놓음.

    /// <summary>
    /// Ignored in visit mode. Otherwise it opens the account skill window.
    /// </summary>
    void OnShowAccountSkill()
    {
        if (LobbyUIManager.Instance.IsVisit)
            return;

        LobbyUIManager.Instance.Open(NobDefine.UI_Type.AccountSkill);
    }

    /// <summary>
    /// Ignored in visit mode. Select_Type is set before the character window opens, and
    /// MoveLeaderChange is called after it opens.
    /// </summary>
    void OnShowLeaderChange()
    {
        if (LobbyUIManager.Instance.IsVisit)
            return;

        b_isLeaderChange = true;
        EventLobbyCharacter.Instance.Select_Type = NobDefine.CharInven_Type.PartyManager;
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.Character);
        EventLobbyCharacter.Instance.MoveLeaderChange();
    }

    #endregion
}
