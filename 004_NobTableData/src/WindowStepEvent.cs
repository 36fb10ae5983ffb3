/*
 * Lobby window for a seven-step event. It has seven step tabs, a scrolling list of the selected
 * step's quests, and a top bar showing progress and the reward of the step-clear quest. UiInit
 * builds the tabs and the top bar, then sends a quest-list request; each reply writes progress
 * into the shared quest data, sets the lobby's new icon and rebuilds the list. m_curStep is the
 * step the server reports and m_selectStep is the tab on view. Tabs above the current step are
 * refused, earlier steps show cleared data, and only picking the current step requests the list
 * again.
 */
using noblesse;
using System.Collections.Generic;
using UnityEngine;

public class WindowStepEvent : WindowBase
{
    private Transform m_transform;
    /// <summary>
    /// Assigned in Init, and only while the event is enabled.
    /// </summary>
    public static WindowStepEvent instance;

    /// <summary>
    /// Template slot found in the window. It becomes the first pooled entry and is cloned for any
    /// further entries.
    /// </summary>
    private InQuestInfoData m_baseSlot = null;
    /// <summary>
    /// Pool of slot instances. It grows to the longest list shown and never shrinks; unused entries
    /// are hidden rather than destroyed.
    /// </summary>
    private List<InQuestInfoData> m_questList;
    private UIScrollView m_scrollView;
    private UIGrid m_grid;

    /// <summary>
    /// Tabs for steps 1 to 7. Step n uses child Tap_n, and its label is UiText_155 formatted with
    /// n.
    /// </summary>
    private NoblessToggle m_toggle_step1;
    private NoblessToggle m_toggle_step2;
    private NoblessToggle m_toggle_step3;
    private NoblessToggle m_toggle_step4;
    private NoblessToggle m_toggle_step5;
    private NoblessToggle m_toggle_step6;
    private NoblessToggle m_toggle_step7;

    private UISlider m_slider;
    private UILabel m_lbQuestIng;
    private UILabel m_lbQuestReward;
    private UISprite m_spQuestReward;
    private NoblessButton m_btnReward;

    /** 현재 스텝 레벨입니다. */
    private int m_curStep = 0;
    /** 선택한 스텝 레벨입니다. */
    private int m_selectStep = 0;
    /// <summary>
    /// Set by IsEventQuestListSend during a tab change and read at the end of OnToggleEvent to
    /// choose between a new request and a local redraw.
    /// </summary>
    bool isQuestListSend = false;
    /// <summary>
    /// Quest whose progress drives the slider, the progress label and the reward button. Init takes
    /// the first Quest_Step_Clear entry, and list replies may replace it.
    /// </summary>
    private QuestInfoData m_stepClearData = null;

    /// <summary>
    /// Static switch. When it is false, each method that checks it returns at once, so Init never
    /// assigns the window's fields.
    /// </summary>
    public static bool Use_StepEvent = true;

    public override void UiInit()
    {
        base.UiInit();
        Init();
    }

    private void Init()
    {
        if (Use_StepEvent == false)
            return;

        instance = this;

        m_transform = transform;

        // Every element is found by a fixed child path, so these paths must match the window's
        // hierarchy.
        m_baseSlot = m_transform.FindChild("mainBG/ListBG/ChildList/Grid/EventQuestChild").GetComponent<InQuestInfoData>();
        m_questList = new List<InQuestInfoData>();
        m_scrollView = m_transform.FindChild("mainBG/ListBG/ChildList").GetComponent<UIScrollView>();
        m_grid = m_transform.FindChild("mainBG/ListBG/ChildList/Grid").GetComponent<UIGrid>();

        m_toggle_step1 = m_transform.FindChild("mainBG/ListBG/Toggle/Tap_1").GetComponent<NoblessToggle>();
        m_toggle_step1.transform.FindChild("Text").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_155"), 1);
        // Each tab's onChange calls OnToggleEvent with that tab's game object as its argument.
        uiToggleOnChange(m_toggle_step1, m_toggle_step1.gameObject);

        m_toggle_step2 = m_transform.FindChild("mainBG/ListBG/Toggle/Tap_2").GetComponent<NoblessToggle>();
        m_toggle_step2.transform.FindChild("Text").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_155"), 2);
        uiToggleOnChange(m_toggle_step2, m_toggle_step2.gameObject);

        m_toggle_step3 = m_transform.FindChild("mainBG/ListBG/Toggle/Tap_3").GetComponent<NoblessToggle>();
        m_toggle_step3.transform.FindChild("Text").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_155"), 3);
        uiToggleOnChange(m_toggle_step3, m_toggle_step3.gameObject);

        m_toggle_step4 = m_transform.FindChild("mainBG/ListBG/Toggle/Tap_4").GetComponent<NoblessToggle>();
        m_toggle_step4.transform.FindChild("Text").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_155"), 4);
        uiToggleOnChange(m_toggle_step4, m_toggle_step4.gameObject);

        m_toggle_step5 = m_transform.FindChild("mainBG/ListBG/Toggle/Tap_5").GetComponent<NoblessToggle>();
        m_toggle_step5.transform.FindChild("Text").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_155"), 5);
        uiToggleOnChange(m_toggle_step5, m_toggle_step5.gameObject);

        m_toggle_step6 = m_transform.FindChild("mainBG/ListBG/Toggle/Tap_6").GetComponent<NoblessToggle>();
        m_toggle_step6.transform.FindChild("Text").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_155"), 6);
        uiToggleOnChange(m_toggle_step6, m_toggle_step6.gameObject);

        m_toggle_step7 = m_transform.FindChild("mainBG/ListBG/Toggle/Tap_7").GetComponent<NoblessToggle>();
        m_toggle_step7.transform.FindChild("Text").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_155"), 7);
        uiToggleOnChange(m_toggle_step7, m_toggle_step7.gameObject);

        m_slider = m_transform.FindChild("mainBG/EventAchieve/BG_Top/TopChild/Slider").GetComponent<UISlider>();
        m_slider.value = 0f;
        m_lbQuestIng = m_transform.FindChild("mainBG/EventAchieve/BG_Top/TopChild/lb_text").GetComponent<UILabel>();
        m_lbQuestReward = m_transform.FindChild("mainBG/EventAchieve/BG_Top/TopChild/lb_reward").GetComponent<UILabel>();

        // Needs at least one Quest_Step_Clear quest, and uses the first one.
        m_stepClearData = Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestList(NobDefine.Quest_Type.Quest_Step_Clear)[0];
        // Only the first entry of the reward list is shown: its item name followed by its
        // minAmount formatted through UiText_5508.
        string itemName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(m_stepClearData.tableData.reward)[0].itemIndex).name;

        m_lbQuestReward.text = Util.CombineString(itemName, string.Format(LanguageManager.GetText("UiText_5508"), Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(m_stepClearData.tableData.reward)[0].minAmount));

        m_spQuestReward = m_transform.FindChild("mainBG/EventAchieve/BG_Top/TopChild/RewardBox/sp_icon").GetComponent<UISprite>();
        m_btnReward = m_transform.FindChild("mainBG/EventAchieve/BG_Top/TopChild/btn_receive").GetComponent<NoblessButton>();
        // The button calls GetQuestReward by name on this game object.
        m_btnReward.setMethod(gameObject, "GetQuestReward", string.Empty, string.Empty);

        RequestEventList();
    }

    /// <summary>
    /// Sends m_curStep as the quest type. It is 0 until the first reply, and the reply handler
    /// turns a 0 reply into step 1.
    /// </summary>
    public void RequestEventList()
    {
        if (Use_StepEvent == false)
            return;

        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.GET_QUEST_LIST;
        req.get_quest_list = new noblesse.Request.GetQuestList();
        req.get_quest_list.quest_type = (int)m_curStep;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReceiveSpecialEventList1);
    }

    private void OnReceiveSpecialEventList1(noblesse.Response res)
    {
        if (Use_StepEvent == false)
            return;

        // A reply quest_type of 0 gives m_curStep 1; a reply of 4 gives 4.
        m_curStep = res.get_quest_list.quest_type == 0 ? 1 : res.get_quest_list.quest_type;

        bool isNew = false;
        // A step-clear action first refreshes m_stepClearData. Every action, including that one,
        // is then applied to the matching quest of the replied step, if there is one.
        for (int i = 0; i < res.get_quest_list.action_list.Count; i++)
        {
            if (res.get_quest_list.action_list[i].action_id == (int)NobDefine.Quest_ActionType.QUEST_TYPE_STEP_CLEAR)
            {
                m_stepClearData = Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestInfoData(NobDefine.Quest_Type.Quest_Step_Clear, (NobDefine.Quest_ActionType)res.get_quest_list.action_list[i].action_id);
                m_stepClearData.ingCount = res.get_quest_list.action_list[i].action_count;
                // Complete once action_count reaches termsNumber. With termsNumber 10, a count of
                // 9 is incomplete, while 10 or 12 is complete.
                m_stepClearData.isComplete = m_stepClearData.tableData.termsNumber > res.get_quest_list.action_list[i].action_count ? false : true;
                // Any nonzero last_reward counts as already claimed.
                m_stepClearData.isReward = (res.get_quest_list.action_list[i].last_reward == 0 ? false : true);

                // Any finished but unclaimed quest in the reply sets isNew, which lights the lobby
                // icon.
                if (m_stepClearData.isComplete && m_stepClearData.isReward == false)
                    isNew = true;
            }

            // Uses the step from the reply, not m_selectStep, so the current step's quests are
            // updated even while an earlier tab is on view. Actions with no matching quest are
            // skipped.
            QuestInfoData questData = Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestInfoData((NobDefine.Quest_Type)(res.get_quest_list.quest_type), (NobDefine.Quest_ActionType)(res.get_quest_list.action_list[i].action_id));

            if (questData == null) continue;

            questData.ingCount = res.get_quest_list.action_list[i].action_count;
            questData.isComplete = (questData.tableData.termsNumber > res.get_quest_list.action_list[i].action_count ? false : true);
            questData.isReward = (res.get_quest_list.action_list[i].last_reward == 0 ? false : true);

            if (questData.isComplete && questData.isReward == false)
                isNew = true;
        }

        // The lobby's icon is set only when a lobby UI instance exists.
        if (null != LobbyUIManager.Instance)
        {
            LobbyUIManager.Instance.underMenu.SetStepEventNewIcon(isNew);
        }

        UpdateUI();
    }

    /// <summary>
    /// Selects the tab for m_curStep, then requests the list again. A step of 0 or 1 picks the
    /// first tab, and values above 7 pick none.
    /// </summary>
    protected override void Draw()
    {
        base.Draw();

        if (Use_StepEvent == false)
            return;

        if (m_curStep <= 1)
        {
            m_toggle_step1.NobOnClick(false);
        }
        else if (m_curStep == 2)
        {
            m_toggle_step2.NobOnClick(false);
        }
        else if (m_curStep == 3)
        {
            m_toggle_step3.NobOnClick(false);
        }
        else if (m_curStep == 4)
        {
            m_toggle_step4.NobOnClick(false);
        }
        else if (m_curStep == 5)
        {
            m_toggle_step5.NobOnClick(false);
        }
        else if (m_curStep == 6)
        {
            m_toggle_step6.NobOnClick(false);
        }
        else if (m_curStep == 7)
        {
            m_toggle_step7.NobOnClick(false);
        }

        RequestEventList();
    }

    public override void Show()
    {
        base.Show();
    }

    /// <summary>
    /// Registers OnToggleEvent by its name with obj as its only parameter, so that method name must
    /// keep matching this string.
    /// </summary>
    private void uiToggleOnChange(NoblessToggle toggle, GameObject obj)
    {
        EventDelegate.Parameter pt = new EventDelegate.Parameter();
        pt.obj = obj;
        EventDelegate dg = new EventDelegate(this, "OnToggleEvent");
        dg.parameters[0] = pt;
        EventDelegate.Add(toggle.onChange, dg);
    }

    private void UpdateUI()
    {
        if (Use_StepEvent == false)
            return;

        // 리스트 UI 표시
        UpdateQuestList();
    }

    /// <summary>
    /// Rebuilds the slot list for m_selectStep from pooled slots, then refreshes the top bar from
    /// m_stepClearData.
    /// </summary>
    private void UpdateQuestList()
    {
        if (Use_StepEvent == false)
            return;
  
        List<QuestInfoData> questList = Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestList((NobDefine.Quest_Type)m_selectStep);
        // Unclaimed quests come before claimed ones, complete ones before incomplete ones, and
        // ties are broken by ascending tableIndex. For example, (claimed, complete, 3),
        // (unclaimed, incomplete, 1) and (unclaimed, complete, 5) sort to 5, 1, 3.
        questList.Sort((q1, q2) =>
        {
            if (q1.isReward.Equals(q2.isReward))
            {
                if (q1.isComplete.Equals(q2.isComplete))
                {
                    return q1.tableIndex.CompareTo(q2.tableIndex);
                }
                return q2.isComplete.CompareTo(q1.isComplete);
            }
            else
            {
                return q1.isReward.CompareTo(q2.isReward);
            }
        });

        // The template is hidden here and turned back on by the loop when it serves as slot 0.
        m_baseSlot.gameObject.SetActive(false);

        // On the first build the template itself becomes slot 0, so a list of n quests needs only
        // n-1 clones.
        if (m_questList.Count <= 0)
        {
            m_baseSlot.Init();
            m_questList.Add(m_baseSlot);
        }

        // This method never turns the step icon off; the loop below only turns it on for an
        // unclaimed finished quest.
        LobbyUIManager.Instance.underMenu.SetSpecialEventNewIcon(false);

        // 사용하지 않는 인스턴스 비활성화
        for (int i = questList.Count; i < m_questList.Count; i++)
        {
            m_questList[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < questList.Count; i++)
        {
            if (questList[i].isComplete && questList[i].isReward == false)
            {
                LobbyUIManager.Instance.underMenu.SetStepEventNewIcon(true);
            }

            InQuestInfoData instanceSlot;

            // 재활용 가능한 인스턴스가 존재할 경우 세팅
            if (i < m_questList.Count)
            {
                instanceSlot = m_questList[i];
                instanceSlot.gameObject.SetActive(true);
            }
            else
            {
                // 재활용 가능한 인스턴스가 없을 경우 생성
                GameObject _byn = Instantiate(m_baseSlot.gameObject, Vector3.zero, Quaternion.identity) as GameObject;
                // A clone is parented under the grid with zero local position and unit scale, so
                // Reposition can lay it out.
                _byn.transform.parent = m_grid.transform;
                _byn.transform.localPosition = Vector3.zero;
                _byn.transform.localScale = Vector3.one;

                instanceSlot = _byn.GetComponent<InQuestInfoData>();
                instanceSlot.Init();
                m_questList.Add(instanceSlot);
            }        

            // Steps below the current one show cleared data. The current step, and any step above
            // it, show live data with setData.
            if (m_curStep > m_selectStep)
                instanceSlot.setClearData(questList[i]);
            else
                instanceSlot.setData(questList[i], false);
        }

        // The grid is repositioned before the scroll view is reset, so the reset sees the new
        // layout.
        m_grid.Reposition();
        m_scrollView.ResetPosition();

        int currentCount = m_stepClearData.ingCount;
        // Progress is capped at termsNumber. A count of 12 out of 10 shows 10/10 and a full
        // slider.
        if (currentCount > m_stepClearData.tableData.termsNumber)
            currentCount = m_stepClearData.tableData.termsNumber;
        m_slider.value = ((float)currentCount / (float)m_stepClearData.tableData.termsNumber);
        m_lbQuestIng.text = string.Format(LanguageManager.GetText("UiText_990"), currentCount, m_stepClearData.tableData.termsNumber);

        // BTN_022 is used only when the reward can be claimed; every other state uses BTN_024.
        if (m_stepClearData.isComplete && !m_stepClearData.isReward)
            m_btnReward.GetComponent<UISprite>().spriteName = "BTN_022";
        else
            m_btnReward.GetComponent<UISprite>().spriteName = "BTN_024";
    }

    /// <summary>
    /// Handles a tab change. A step above m_curStep is refused with a toast and the previous tab is
    /// restored. Otherwise the selection is updated, the tab label colours are refreshed, and the
    /// list is either requested again or redrawn locally.
    /// </summary>
    private void OnToggleEvent(GameObject obj)
    {
        isQuestListSend = false;
        NoblessToggle cng = obj.GetComponent<NoblessToggle>();

        if (cng == m_toggle_step1)
        {
            // Step 1 is refused only while m_curStep is still 0.
            if (m_curStep < 1)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText(""));
                ReturnFunction();
                return;
            }
            IsEventQuestListSend(NobDefine.Quest_Type.Quest_Step_1);
        }
        else if (cng == m_toggle_step2)
        {
            if (m_curStep < 2)
            {
                // For example, with m_curStep 3, tapping Tap_5 shows UiText_997, and
                // ReturnFunction selects the tab for m_selectStep again.
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_997"));
                ReturnFunction();
                return;
            }

            IsEventQuestListSend(NobDefine.Quest_Type.Quest_Step_2);
        }
        else if (cng == m_toggle_step3)
        {
            if (m_curStep < 3)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_997"));
                ReturnFunction();
                return;
            }
            IsEventQuestListSend(NobDefine.Quest_Type.Quest_Step_3);
        }
        else if (cng == m_toggle_step4)
        {
            if (m_curStep < 4)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_997"));
                ReturnFunction();
                return;
            }
            IsEventQuestListSend(NobDefine.Quest_Type.Quest_Step_4);
        }
        else if (cng == m_toggle_step5)
        {
            if (m_curStep < 5)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_997"));
                ReturnFunction();
                return;
            }
            IsEventQuestListSend(NobDefine.Quest_Type.Quest_Step_5);
        }
        else if (cng == m_toggle_step6)
        {
            if (m_curStep < 6)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_997"));
                ReturnFunction();
                return;
            }
            IsEventQuestListSend(NobDefine.Quest_Type.Quest_Step_6);
        }
        else if (cng == m_toggle_step7)
        {
            if (m_curStep < 7)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_997"));
                ReturnFunction();
                return;
            }
            IsEventQuestListSend(NobDefine.Quest_Type.Quest_Step_7);
        }

        m_toggle_step1.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step2.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step3.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step4.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step5.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step6.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step7.GetComponent<UIToggleChangeLabelColor>().invalidate();

        if (isQuestListSend)
            RequestEventList();
        else
            UpdateUI();
    }

    /// <summary> 이벤트 달성 과제 리스트를 보낼지 판단합니다. </summary>
    private void IsEventQuestListSend(NobDefine.Quest_Type type)
    {
        if (m_curStep == (int)type)
        {
            isQuestListSend = true;
            m_curStep = (int)type;
            m_selectStep = m_curStep;
        }
        else
        {
            isQuestListSend = false;
            m_selectStep = (int)type;
        }
    }

    /// <summary> 보상 받기 버튼 클릭 </summary>
    private void GetQuestReward()
    {
        if (m_stepClearData == null)
            return;

        if (m_stepClearData.isReward)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_356")); //수령완료// 
            return;
        }

        if (!m_stepClearData.isComplete)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_187")); //해당 퀘스트가 달성 되지가 않았습니다. // 
            return;
        }

        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.QUEST_REWARD;
        req.quest_reward = new noblesse.Request.QuestReward();
        req.quest_reward.quest_id = m_stepClearData.tableIndex;
        // The same handler is given for both callbacks, so it checks res.result itself.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnQuestReward, OnQuestReward, true);
    }

    /// <summary>
    /// On success it marks the present list for refresh and updates the post icon. It then flags
    /// the quest as claimed and not complete, so GetQuestReward rejects a second claim, and
    /// switches the button sprite without rebuilding the list. A failure shows the result's enum
    /// name.
    /// </summary>
    private void OnQuestReward(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
            EventLobbyPresent.instance.UpdatePresentList();
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_607")); //보상을 수령하였습니다.// 
            m_stepClearData.isComplete = false;
            m_stepClearData.isReward = true;
            m_btnReward.GetComponent<UISprite>().spriteName = "BTN_024";
        }
        else
        {
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    /// <summary> 스텝 이벤트 퀘스트 카운트 갱신 </summary>
    public void SetStepQuestCountUpdate()
    {
        m_stepClearData.ingCount++;
        m_stepClearData.isComplete = (m_stepClearData.tableData.termsNumber > m_stepClearData.ingCount ? false : true);

        RequestEventList();
    }

    /// <summary>
    /// Selects the tab for m_selectStep again after a refused tab change, refreshes the label
    /// colours and redraws the list without a request.
    /// </summary>
    private void ReturnFunction()
    {
        if (m_selectStep <= 1)
        {
            m_toggle_step1.NobOnClick(false);
        }
        else if (m_selectStep == 2)
        {
            m_toggle_step2.NobOnClick(false);
        }
        else if (m_selectStep == 3)
        {
            m_toggle_step3.NobOnClick(false);
        }
        else if (m_selectStep == 4)
        {
            m_toggle_step4.NobOnClick(false);
        }
        else if (m_selectStep == 5)
        {
            m_toggle_step5.NobOnClick(false);
        }
        else if (m_selectStep == 6)
        {
            m_toggle_step6.NobOnClick(false);
        }
        else if (m_selectStep == 7)
        {
            m_toggle_step7.NobOnClick(false);
        }

        m_toggle_step1.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step2.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step3.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step4.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step5.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step6.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step7.GetComponent<UIToggleChangeLabelColor>().invalidate();

        UpdateUI();
    }
}
