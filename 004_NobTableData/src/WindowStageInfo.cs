/*
 * Shows the stage details window for the daily, secret and wave dungeon modes and handles its
 * enter button. Show caches the player's current dungeon mode and sets the top menu title and
 * stamina display. Draw hides every optional child widget, then turns on only the ones that mode
 * uses. OnClickIntoBtn runs the mode's entry checks, records the chosen map's table index through
 * SetRecentInfo and opens the next lobby screen. UiInit must run before Show or Draw because it
 * finds and initialises the widgets they use, and the static instace points at the live window
 * between UiInit and OnDestroy.
 */
using UnityEngine;
using noblesse;
using NetWork;
using NobDefine;
using NobTableData;

public class WindowStageInfo : WindowBase
{
    /// <summary>
    /// Set in UiInit and cleared in OnDestroy, so it is null whenever no window is alive and
    /// callers must check it before use.
    /// </summary>
    public static WindowStageInfo instace = null;

    private MonsterWidget m_MonsterWidget = null;
    private DailyModeWidget m_DailyModeWidget = null;
    private UILabel m_lbDailyIntoCnt = null;
    private WaveRankWidget m_WaveRankWidget = null;
    private SecretListWidget m_SecretListWidget = null;
    private RewardWidget m_rewardWidget = null;
    /// <summary>
    /// Mode cached by Show; Draw and OnClickIntoBtn branch on this copy, so they follow the mode as
    /// it was at the last Show, not any later change in StageData.
    /// </summary>
    private Define.DungeonMode m_CurMode;

    private void OnDestroy()
    {
        // References are dropped and the static pointer cleared so a destroyed window cannot be
        // reached through instace.
        m_MonsterWidget = null;
        m_DailyModeWidget = null;
        m_WaveRankWidget = null;
        m_SecretListWidget = null;
        m_rewardWidget = null;
        instace = null;
    }

    public override void UiInit()
    {
        base.UiInit();
        instace = this;

        NoblessButton m_btnIntoFriend = transform.FindChild("btnInto").GetComponent<NoblessButton>();
        m_btnIntoFriend.soundFileName = "ui_btn_start";
        // The button calls the handler by its name string on this GameObject, so the string must
        // stay in step with the OnClickIntoBtn method name.
        m_btnIntoFriend.setMethod(gameObject, "OnClickIntoBtn", string.Empty, string.Empty);

        m_lbDailyIntoCnt = transform.FindChild("LabelailyIntoCnt").GetComponent<UILabel>();
        // Each widget is found by its path under this transform and initialised once here; Draw
        // and the Draw helpers assume every one of them was found.
        m_MonsterWidget = transform.FindChild("Widget/MonsterWidget").GetComponent<MonsterWidget>(); m_MonsterWidget.Init();
        m_DailyModeWidget = transform.FindChild("Widget/DailyModeWidget").GetComponent<DailyModeWidget>(); m_DailyModeWidget.Init();
        m_rewardWidget = transform.FindChild("Widget/RewardWidget").GetComponent<RewardWidget>(); m_rewardWidget.Init();
        m_WaveRankWidget = transform.FindChild("Widget/WaveRankWidget").GetComponent<WaveRankWidget>(); m_WaveRankWidget.Init();
        m_SecretListWidget = transform.FindChild("Widget/SecretListWidget").GetComponent<SecretListWidget>(); m_SecretListWidget.Init();
    }


    public override void Show()
    {
        m_CurMode = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode;
        base.Show();

        // Modes without a case here keep whatever title and top menu mode were set before.
        switch (m_CurMode)
        {
            case Define.DungeonMode.DAILY:
                LobbyUIManager.Instance.topMenu.m_lbTitle.text = LanguageManager.GetText("UiText_912");
                LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Daily);
                break;
            case Define.DungeonMode.SECRET:
                LobbyUIManager.Instance.topMenu.m_lbTitle.text = LanguageManager.GetText("UiText_916");
                LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Secret);
                break;
            case Define.DungeonMode.WAVE:
                LobbyUIManager.Instance.topMenu.m_lbTitle.text = LanguageManager.GetText("UiText_920");
                LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Wave);
                break;
            default: break;
        }        
    }

    protected override void Draw()
    {
        base.Draw();
        // Every optional widget is hidden and the monster and reward widgets cleared first, so
        // nothing from the previously drawn mode stays visible; each Draw helper then turns on
        // only its own widgets.
        m_DailyModeWidget.gameObject.SetActive(false);
        m_lbDailyIntoCnt.gameObject.SetActive(false);
        m_MonsterWidget.gameObject.SetActive(false);
        m_WaveRankWidget.gameObject.SetActive(false);
        m_SecretListWidget.gameObject.SetActive(false);
        m_rewardWidget.gameObject.SetActive(false);

        m_MonsterWidget.Clear();
        m_rewardWidget.Clear();
        
        switch (m_CurMode)
        {
            // PVP, FRIENDLY and CUSTOM leave all optional widgets hidden, and STORY only shows a
            // toast.
            case Define.DungeonMode.DAILY: DrawDaily(); break;
            case Define.DungeonMode.PVP: break;
            case Define.DungeonMode.FRIENDLY: break;
            case Define.DungeonMode.SECRET: DrawSecret(); break;
            case Define.DungeonMode.STORY: CommonMsgBox.ShowToastMessage("access deny"); break;
            case Define.DungeonMode.CUSTOM: break;
            case Define.DungeonMode.WAVE: DrawWave(); break;                
        }
        
       
    }

    /// <summary>
    /// Shows the daily mode selector and the daily stamina count; curCount 3 and maxCount 5 give
    /// the text "3 / 5". The reward and monster widgets are only made visible here, since within
    /// this class they get content through SetRewardWidget and SetMonsterWidget.
    /// </summary>
    private void DrawDaily()
    {
        m_DailyModeWidget.gameObject.SetActive(true);
        m_DailyModeWidget.Draw();

        m_lbDailyIntoCnt.gameObject.SetActive(true);
        ActionPointInfo api = Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Daily);
        m_lbDailyIntoCnt.text = Util.CombineString(api.curCount.ToString(), " / ", api.maxCount.ToString());

        m_rewardWidget.gameObject.SetActive(true);
        m_MonsterWidget.gameObject.SetActive(true);
    }

    private void DrawWave()
    {
        // The wave map is taken from a fixed table id rather than a player selection, and the
        // monster widget is drawn from it directly.
        NobTableData.MapInfoData tmpInfo = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(5001);
        
        m_MonsterWidget.gameObject.SetActive(true);
        m_MonsterWidget.Draw( tmpInfo );

        m_WaveRankWidget.gameObject.SetActive(true);
        m_WaveRankWidget.GetData();

        // The daily count label is reused to show wave stamina in the same "cur / max" form.
        m_lbDailyIntoCnt.gameObject.SetActive(true);
        ActionPointInfo api = Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Wave);
        m_lbDailyIntoCnt.text = Util.CombineString(api.curCount.ToString(), " / ", api.maxCount.ToString());
    }

    /// <summary>
    /// Shows the secret list and makes the reward and monster widgets visible without drawing into
    /// them; their content comes through SetRewardWidget and SetMonsterWidget.
    /// </summary>
    private void DrawSecret()
    {
        m_SecretListWidget.gameObject.SetActive(true);
        m_SecretListWidget.GetData();

        m_rewardWidget.gameObject.SetActive(true);
        m_MonsterWidget.gameObject.SetActive(true);
    }


    /// <summary>
    /// Validates entry for the cached mode and stores the chosen map in StageData before moving on.
    /// DAILY, PVP and STORY reach the DeckAndFriend Open at the bottom once their checks pass, WAVE
    /// calls intoWave and then also continues to that bottom Open, SECRET opens SecretReady and
    /// returns, and any other mode only shows a toast.
    /// </summary>
    private void OnClickIntoBtn()
    {
        if (m_CurMode == Define.DungeonMode.DAILY)
        {
            int typeIdx = m_DailyModeWidget.typeIdx;                        //절대값, 정의값
            int diffIdx = m_DailyModeWidget.diffIdx;                        //절대값, 정의값

            // Entry is rejected when either index is negative, so only a full selection reaches
            // the map lookup.
            if (typeIdx < 0 || diffIdx < 0)
            {
                CommonMsgBox.ShowToastMessage("ERROR : must select difficult");
                return;
            }

            // With zero or fewer daily stamina the lack-of-goods popup opens for that stamina type
            // instead of entering.
            if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Daily).curCount <= 0)
            {
                LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Stamina_Daily;
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, true, null, string.Empty, string.Empty, string.Empty, null, "Close");
                return;
            }

            // The map is looked up by mode, type and difficulty, and its table index is recorded
            // as the recent daily stage.
            int tableIndex = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(m_CurMode, typeIdx, diffIdx).tableIndex;
            Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.DAILY, tableIndex);

        }
        else if (m_CurMode == Define.DungeonMode.WAVE)
        {
            intoWave();
        }
        else if (m_CurMode == Define.DungeonMode.STORY) { }
        else if (m_CurMode == Define.DungeonMode.PVP)
        {
            // PVP only checks its point count here; no map is recorded before the bottom Open
            // call.
            if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Point_PVP).curCount <= 0)
            {
                CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(
                    string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.12"))));
                return;
            }
        }
        else if (m_CurMode.Equals(Define.DungeonMode.SECRET))
        {
            // The selected toggle in group 13 carries the chosen entry's renderer; each check
            // below rejects entry with a toast and returns.
            GameObject toggleObject = UIToggleAddOn.GetSelectToggle(13);
            if (toggleObject != null)
            {
                SecretListItemRenderer renderer = toggleObject.GetComponent<SecretListItemRenderer>();
                if (renderer.m_data.info == null)
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_959"));
                    return;
                }
                if (!renderer.m_data.info.join_flag)
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_960"));
                    return;
                }
                // Remaining time is endTime minus the real time since startup, so endTime 120.0
                // checked at 120.5 leaves -0.5 and the entry is refused.
                if (renderer.m_data.endTime - Time.realtimeSinceStartup <= 0)
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_961"));
                    return;
                }
            }
            else
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_959"));
                return;
            }

            if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Secret).curCount <= 0)
            {
                LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Stamina_Secret;
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, true, null, string.Empty, string.Empty, string.Empty, null, "Close");
                return;
            }

            // IntoSecret records the selected map's table index, and only on success does the
            // secret ready screen open; the return skips the DeckAndFriend screen the other modes
            // use.
            if (!IntoSecret()) { return; }
            LobbyUIManager.Instance.Open(NobDefine.UI_Type.SecretReady);
            return;
        }  
        else
        {
            CommonMsgBox.ShowToastMessage("undefined type : " + m_CurMode);
            return;
        }

        LobbyUIManager.Instance.Open(NobDefine.UI_Type.DeckAndFriend);
    }

    /// <summary>
    /// Closes any open message box, records the wave map found with type and difficulty 1 as the
    /// recent wave stage, and opens the deck screen itself.
    /// </summary>
    private void intoWave()
    {
        CommonMsgBox.close();
        //웨이브는 키가 1개
        int tableIndex = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(m_CurMode, 1, 1).tableIndex;
        Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.WAVE, tableIndex);

        LobbyUIManager.Instance.Open(NobDefine.UI_Type.DeckAndFriend);
    }

    /// <summary>
    /// Reads the selected toggle again and records its renderer's mapinfo table index as the recent
    /// secret stage; false means nothing was selected and a toast was shown.
    /// </summary>
    private bool IntoSecret()
    {
        GameObject toggleObject = UIToggleAddOn.GetSelectToggle(13);
        if (toggleObject == null)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_962"));
            return false;
        }
        SecretListItemRenderer renderer = toggleObject.GetComponent<SecretListItemRenderer>();
        Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.SECRET, renderer.mapinfo.tableIndex);
        return true;
    }

    public void SetRewardWidget(MapInfoData data)
    {
        m_rewardWidget.Draw(data);
    }

    public void SetMonsterWidget(MapInfoData data)
    {
        // The widget is turned on before drawing, so a call makes it visible even if Draw left it
        // hidden for the current mode.
        NGUITools.SetActive(m_MonsterWidget.gameObject, true);
        m_MonsterWidget.Draw(data);
    }
}
