/*
 * Runs the lobby quest window, with tabs for daily, weekly and achievement quests backed by the
 * shared player quest data. Init and Draw start a chain of server requests in which each reply
 * handler writes progress into that data and sends the next type's request: daily, then weekly,
 * then achievement. The achievement handler is the one that redraws. UpdateUI reads the list for
 * the selected type, sorts it and fills a pool of reusable row prefabs. For daily and weekly it
 * also fills a summary panel whose button claims that tab's clear reward, and a successful claim
 * updates the local flags and redraws without scrolling.
 */
using UnityEngine;
using System.Collections.Generic;
using NetWork;

public class WindowQuest : WindowBase
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null whenever no window object is alive.
    /// </summary>
    public static WindowQuest instance;

    /// <summary>
    /// Draw resets this to false, so the first onClickToggle after each Draw only sets it and plays
    /// nothing.
    /// </summary>
    bool isToggleSound = false; // only sound from second click

    private Transform m_transform;
    /// <summary>
    /// Row prefab loaded once in Init and instantiated for every row in both pools.
    /// </summary>
    private UnityEngine.Object pathObj;

    private UIScrollView m_scrollView;
    private UIGrid m_grid;

    private UIScrollView m_scrollViewTerm;
    private UIGrid m_gridTerm;

    public NobDefine.Quest_Type daily_type = NobDefine.Quest_Type.Quest_Daily;
    public NobDefine.Quest_Type weekly_type = NobDefine.Quest_Type.Quest_Weekly;
    public NobDefine.Quest_Type monthly_type = NobDefine.Quest_Type.Quest_Monthly;
    public NobDefine.Quest_Type achieve_type = NobDefine.Quest_Type.Quest_Achievement;
    /// <summary>
    /// The selected tab, which decides the list UpdateUI reads and the scroll view it shows. Starts
    /// as daily and is changed only by onClickToggle.
    /// </summary>
    private NobDefine.Quest_Type m_type = NobDefine.Quest_Type.Quest_Daily;

    private NoblessToggle m_toggle_Daily;
    private NoblessToggle m_toggle_Weekly;
    private NoblessToggle m_toggle_Monthly;
    private NoblessToggle m_toggle_Achieve;

    /// <summary>
    /// There is no new icon for the monthly toggle; UpdateUI drives only these three.
    /// </summary>
    private UISprite m_spNewIcon_Daily;
    private UISprite m_spNewIcon_Weekly;
    private UISprite m_spNewIcon_Achievement;
    
    /// <summary>
    /// Row pools that only grow: daily and weekly share termChildList under the term grid,
    /// achievements use the other. Spare rows are reset rather than destroyed.
    /// </summary>
    private List<InQuestInfoData> termChildList;
    private List<InQuestInfoData> achievementChildList;

    private NoblessButton m_btnHelp;
    private NoblessButton m_btnClose;

    private Transform m_termChild;

    /// <summary>
    /// The daily or weekly clear quest shown in the term panel, set by UpdateUI. GetQuestReward and
    /// OnQuestReward act on it, so a claim applies to whichever of those tabs was drawn last.
    /// </summary>
    private QuestInfoData infoData;

    private static System.Comparison<QuestInfoData> tz;

    /// <summary>
    /// Registers this object as the static instance that other code reaches.
    /// </summary>
    private void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// Runs the base setup first, then finds the child widgets and starts the first request chain
    /// through Init.
    /// </summary>
    public override void UiInit()
    {
        base.UiInit();

        Init();
    }

    /// <summary>
    /// Runs on each draw: clears the lobby character, selects daily, restarts the request chain and
    /// scrolls both views back to the top.
    /// </summary>
    protected override void Draw()
    {
        base.Draw();

        isToggleSound = false;
        
        // Removes whatever character the lobby is showing while the quest window is up.
        LobbyUIManager.Instance.characterObjectManager.ClearCharacter();

        // The achievement and weekly toggles are cleared before daily is clicked, so the window
        // always opens on the daily tab.
        m_toggle_Achieve.Set(false);
        m_toggle_Weekly.Set(false);
        m_toggle_Daily.NobOnClick(false);
        // Only the achievement reply at the end of this chain triggers the redraw.
        GetQuestList(NobDefine.Quest_Type.Quest_Daily);

        // Both views are reset because the term view or the achievement view could have been left
        // scrolled from an earlier opening.
        m_scrollView.SetDragAmount(0f, 0f, false);
        m_scrollViewTerm.SetDragAmount(0f, 0f, false);
    }

    public override void Show()
    {
        base.Show();
    }

    /// <summary>
    /// Lets other code switch tabs. All three toggles are cleared, then the one matching type is
    /// clicked; any other type, monthly included, leaves none of them selected.
    /// </summary>
    public void OnClickActionToggle(NobDefine.Quest_Type type)
    {
        m_toggle_Daily.Set(false);
        m_toggle_Weekly.Set(false);
        m_toggle_Achieve.Set(false);

        if (type == NobDefine.Quest_Type.Quest_Daily)
        {
            m_toggle_Daily.NobOnClick(false);
        }
        else if (type == NobDefine.Quest_Type.Quest_Weekly)
        {
            m_toggle_Weekly.NobOnClick(false);
        }
        else if (type == NobDefine.Quest_Type.Quest_Achievement)
        {
            m_toggle_Achieve.NobOnClick(false);
        }
    }

    /// <summary>
    /// Bound by name through setMethod in Init, so renaming this method unbinds the close button.
    /// </summary>
    private void closeWinodw()
    {
        LobbyUIManager.Instance.CloseWindow();
    }

    void Init()
    {
        // Loaded once here; every later Instantiate in UpdateUI clones this object.
        pathObj = ResourcesLoader.Load("UI/Quest/QuestChild");
        achievementChildList = new List<InQuestInfoData>();
        termChildList = new List<InQuestInfoData>();

        m_transform = this.gameObject.transform;

        // The window panel sits at depth 60 and both scroll panels at 61, so under NGUI the rows
        // draw above the window background.
        m_transform.GetComponent<UIPanel>().depth = 60;

        // The summary panel for the daily and weekly tabs; UpdateUI fills it and hides it on the
        // achievement tab.
        m_termChild = m_transform.FindChild("Background/TermChild");

        m_scrollView = this.transform.FindChild("ScrollView").GetComponent<UIScrollView>();
        m_scrollView.GetComponent<UIPanel>().depth = 61;

        m_grid = this.transform.FindChild("ScrollView/Grid").GetComponent<UIGrid>();

        m_scrollViewTerm = this.transform.FindChild("ScrollView_Term").GetComponent<UIScrollView>();
        m_scrollViewTerm.GetComponent<UIPanel>().depth = 61;

        m_gridTerm = this.transform.FindChild("ScrollView_Term/Grid").GetComponent<UIGrid>();

        // Each toggle's onChange is routed to onClickToggle, with the toggle's own GameObject
        // passed as the argument.
        m_toggle_Daily = m_transform.FindChild("Toggle/Toggle_Daily").GetComponent<NoblessToggle>();
        uiToggleOnChange(m_toggle_Daily, m_toggle_Daily.gameObject);
        m_toggle_Weekly = m_transform.FindChild("Toggle/Toggle_Weekly").GetComponent<NoblessToggle>();
        uiToggleOnChange(m_toggle_Weekly, m_toggle_Weekly.gameObject);
        m_toggle_Monthly = m_transform.FindChild("Toggle/Toggle_Monthly").GetComponent<NoblessToggle>();
        uiToggleOnChange(m_toggle_Monthly, m_toggle_Monthly.gameObject);
        m_toggle_Achieve = m_transform.FindChild("Toggle/Toggle_Achieve").GetComponent<NoblessToggle>();
        uiToggleOnChange(m_toggle_Achieve, m_toggle_Achieve.gameObject);

        // New icons start hidden until UpdateUI computes them from the quest data.
        m_spNewIcon_Daily = m_transform.FindChild("Toggle/Toggle_Daily/NewIcon").GetComponent<UISprite>();
        NGUITools.SetActive(m_spNewIcon_Daily.gameObject, false);
        m_spNewIcon_Weekly = m_transform.FindChild("Toggle/Toggle_Weekly/NewIcon").GetComponent<UISprite>();
        NGUITools.SetActive(m_spNewIcon_Weekly.gameObject, false);
        m_spNewIcon_Achievement = m_transform.FindChild("Toggle/Toggle_Achieve/NewIcon").GetComponent<UISprite>();
        NGUITools.SetActive(m_spNewIcon_Achievement.gameObject, false);

        m_btnHelp = m_transform.FindChild("btnHelp").GetComponent<NoblessButton>();
        // ShowHelpUI and closeWinodw are looked up by name, so their names must match these
        // strings.
        m_btnHelp.setMethod(this.gameObject, "ShowHelpUI", "");


        m_btnClose = m_transform.FindChild("btnClose").GetComponent<NoblessButton>();
        m_btnClose.setMethod(this.gameObject, "closeWinodw", string.Empty);

        // Draws once from whatever quest data is already cached; the replies redraw later as they
        // arrive.
        GetQuestList(NobDefine.Quest_Type.Quest_Daily);
        UpdateUI();
    }

    /// <summary>
    /// Builds an NGUI EventDelegate that calls onClickToggle by name. The method takes one
    /// argument, so parameters[0] is filled with obj; the delegate is then appended to the toggle's
    /// onChange list.
    /// </summary>
    private void uiToggleOnChange(NoblessToggle toggle, GameObject obj)
    {
        EventDelegate.Parameter param = new EventDelegate.Parameter();
        param.obj = obj;

        EventDelegate ed = new EventDelegate(this, "onClickToggle");

        ed.parameters[0] = param;
        EventDelegate.Add(toggle.onChange, ed);
    }

    /// <summary>
    /// Sets m_type from whichever toggle raised the event, without checking whether it was switched
    /// on or off. It then refreshes every toggle's label colour and redraws from cached data
    /// without a new request. The monthly toggle leaves m_type as it was.
    /// </summary>
    public void onClickToggle(GameObject obj)
    {
        NoblessToggle toggle = obj.GetComponent<NoblessToggle>();

        if (isToggleSound == true)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_tap", 0f, 1f);
        }

        if (isToggleSound == false)
        {
            isToggleSound = true;
        }

        if (toggle == m_toggle_Daily)
        {
            m_type = NobDefine.Quest_Type.Quest_Daily;
        }
        else if (toggle == m_toggle_Weekly)
        {
            m_type = NobDefine.Quest_Type.Quest_Weekly;
        }
        else if (toggle == m_toggle_Achieve)
        {
            m_type = NobDefine.Quest_Type.Quest_Achievement;
        }

        // Every toggle is invalidated, because a change of selection alters the on or off state of
        // more than one of them.
        m_toggle_Achieve.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_Daily.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_Weekly.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_Monthly.GetComponent<UIToggleChangeLabelColor>().invalidate();

        UpdateUI();
    }

    #region Network
    //퀘스트상세리스트요청.
    public void GetQuestList(NobDefine.Quest_Type qType)
    {
        // The quest type travels as its integer value in get_quest_list.quest_type.
        noblesse.Request send = new noblesse.Request();
        send.command = noblesse.Request.Command.GET_QUEST_LIST;
        send.get_quest_list = new noblesse.Request.GetQuestList();
        send.get_quest_list.quest_type = (int)qType;

        // Only the daily, weekly and achievement types are sent; any other type builds a request
        // and drops it.
        if (qType == NobDefine.Quest_Type.Quest_Daily)
        {
            NetworkManager.Instance.Send(send,OnReceiveQuestList1);
        }
        // The weekly and achievement requests are sent from the previous reply's handler, while that
        // request of the same command is still current, so they skip the same-request check.
        else if (qType == NobDefine.Quest_Type.Quest_Weekly)
        {
            NetworkManager.Instance.Send(send, OnReceiveQuestList2, null, false);
        }
        else if (qType == NobDefine.Quest_Type.Quest_Achievement)
        {
            NetworkManager.Instance.Send(send, OnReceiveQuestList3, null, false);
        }
    }

    /// <summary>
    /// Daily reply. Each action is matched to a cached quest by the reply's quest type and action
    /// id; unmatched pairs are skipped. The handler then starts the weekly request.
    /// </summary>
    void OnReceiveQuestList1(noblesse.Response res)
    {
        for (int i = 0; i < res.get_quest_list.action_list.Count; i++)
        {
            //actionType 업데이트
            QuestInfoData data = WorldData.Instance.m_playerData.m_questData.GetQuestInfoData(
                (NobDefine.Quest_Type)res.get_quest_list.quest_type,
                (NobDefine.Quest_ActionType)res.get_quest_list.action_list[i].action_id);
            if (data != null)
            {
                data.ingCount = res.get_quest_list.action_list[i].action_count;
                // The quest is complete once the count reaches the target. With termsNumber 5, a
                // count of 5 gives true and a count of 4 gives false.
                data.isComplete = (data.tableData.termsNumber > res.get_quest_list.action_list[i].action_count) ? false : true;
                // Any non-zero last_reward counts as already claimed.
                data.isReward = (res.get_quest_list.action_list[i].last_reward == 0) ? false : true;
            }
        }
        //기간제 퀘스트 상세 패킷보내기.
        GetQuestList(NobDefine.Quest_Type.Quest_Weekly);  
    }

    /// <summary>
    /// Weekly reply, using the same matching and flag rules as the daily handler. It then requests
    /// the achievements, the last step of the chain.
    /// </summary>
    void OnReceiveQuestList2(noblesse.Response res)
    {
        for (int i = 0; i < res.get_quest_list.action_list.Count; i++)
        {
            //actionType 업데이트
            QuestInfoData data = WorldData.Instance.m_playerData.m_questData.GetQuestInfoData(
                (NobDefine.Quest_Type)res.get_quest_list.quest_type,
                (NobDefine.Quest_ActionType)res.get_quest_list.action_list[i].action_id);
            if (data != null)
            {
                data.ingCount = res.get_quest_list.action_list[i].action_count;
                data.isComplete = (data.tableData.termsNumber > res.get_quest_list.action_list[i].action_count) ? false : true;
                data.isReward = (res.get_quest_list.action_list[i].last_reward == 0) ? false : true;
            }
        }
        //누적형 퀘스트 상세 패킷보내기.
        GetQuestList(NobDefine.Quest_Type.Quest_Achievement); 
    }

    /// <summary>
    /// Achievement reply, the last step of the chain. Achievements form chains through the table's
    /// nextIndex, so a claimed step moves progress onto the next quest, and a step with no next
    /// quest is marked cleared. The handler redraws at the end.
    /// </summary>
    void OnReceiveQuestList3(noblesse.Response res)
    {
        for (int i = 0; i < res.get_quest_list.action_list.Count; i++)
        {
            //actionType 업데이트
            QuestInfoData data = WorldData.Instance.m_playerData.m_questData.GetQuestInfoData(
                (NobDefine.Quest_Type)res.get_quest_list.quest_type,
                (NobDefine.Quest_ActionType)res.get_quest_list.action_list[i].action_id);
            if (data != null)
            {
                NobDefine.Quest_Type type = (NobDefine.Quest_Type)res.get_quest_list.quest_type;

                // 누적형 퀘스트는 누적된 값이 클 경우 다음 퀘스트로 넘어간다.
                if (type == NobDefine.Quest_Type.Quest_Achievement)
                {
                    // This is recomputed for every matched action, with the same result each time.
                    // The button shows only when the reply lists at least one tutorial completion.
                    WorldData.Instance.m_currentUi.showTutorialQuestButton =
                        (res.get_quest_list.tutorial_complete.Count == 0) ? false : true;

                    for (int j = 0; j < res.get_quest_list.tutorial_complete.Count; j++)
                    {
                        // Each non-zero entry is a quest table index, and that quest is marked as
                        // already claimed.
                        if (res.get_quest_list.tutorial_complete[j] != 0)
                            WorldData.Instance.m_playerData.m_questData.GetQuestInfoData(
                                res.get_quest_list.tutorial_complete[j]).isReward = true;
                    }

                    //완료 보상이 없을 경우
                    if (res.get_quest_list.action_list[i].last_reward == 0)
                    {
                        // The target is read from the table loader, keyed by the same type and
                        // action id as data.
                        NobTableData.QuestTableData qd = WorldData.Instance.m_tableLoader.GetQuestData(
                            (NobDefine.Quest_Type)res.get_quest_list.quest_type, 
                            (NobDefine.Quest_ActionType)res.get_quest_list.action_list[i].action_id);

                        // With a count of 10 and termsNumber 10 this gives complete; with a count
                        // of 9 it does not.
                        if (res.get_quest_list.action_list[i].action_count >= qd.termsNumber)
                        {
                            data.isComplete = true;
                        }
                        else
                        {
                            data.isComplete = false;
                        }
                    }
                    else
                    {
                        // last_reward is the table index of the last claimed step, and that row's
                        // nextIndex names the following step. A nextIndex of 0 ends the chain.
                        int nextIndex = WorldData.Instance.m_tableLoader.GetQuestData(
                            res.get_quest_list.action_list[i].last_reward).nextIndex;

                        if (nextIndex != 0)
                        {
                            // A new quest entry is added to the player data, then fetched back by
                            // its index so the progress and flags land on it.
                            QuestInfoData newData = new QuestInfoData(nextIndex);
                            WorldData.Instance.m_playerData.m_questData.Add(newData);

                            // From here data is the next step, so the count written at the end of
                            // this block goes onto the new quest. When the chain ends, data stays
                            // the claimed quest.
                            data = WorldData.Instance.m_playerData.m_questData.GetQuestInfoData(nextIndex);
                            data.ingCount = res.get_quest_list.action_list[i].action_count;

                            if (data.ingCount >= data.tableData.termsNumber)
                            {
                                data.isComplete = true;
                            }
                            else
                            {
                                data.isComplete = false;
                            }
                        }
                        else
                        {
                            // The last step of a chain is flagged as cleared instead of complete.
                            data.isClear = true;
                        }
                    }

                    // Every achievement branch ends by storing the reply's count on whichever
                    // quest data now refers to.
                    data.ingCount = res.get_quest_list.action_list[i].action_count;
                }
                else
                {
                    // Used when a reply of another type arrives here; it applies the same rules as
                    // the daily and weekly handlers.
                    data.ingCount = res.get_quest_list.action_list[i].action_count;
                    data.isComplete = (data.tableData.termsNumber > res.get_quest_list.action_list[i].action_count) ? false : true;
                    data.isReward = (res.get_quest_list.action_list[i].last_reward == 0) ? false : true;
                }
            }
        }


        // The achievement reply is the only point in the chain that redraws.
        UpdateUI();  //Daily , Weekly , Achien...
    }

    #endregion
    
    /// <summary>
    /// Pass false to keep the scroll positions, as OnQuestReward does after a claim.
    /// </summary>
    public void UpdateUI(bool isScroll = true)
    {
		List<QuestInfoData> infoList = WorldData.Instance.m_playerData.m_questData.GetQuestList(m_type);
		
		// Unclaimed quests sort first (false orders before true), then complete before incomplete,
		// then by ascending tableIndex. For example, unclaimed complete 5, unclaimed incomplete 2
		// and claimed 1 sort as 5, 2, 1.
		infoList.Sort (delegate(QuestInfoData q1, QuestInfoData q2) {
			if (q1.isReward.Equals (q2.isReward)) {
				if (q1.isComplete.Equals (q2.isComplete)) {
					return q1.tableIndex.CompareTo (q2.tableIndex);
				} else {
					return q2.isComplete.CompareTo (q1.isComplete);
				}			
			}
			return q1.isReward.CompareTo (q2.isReward);
		});


        // This check comes after the sort, so the list returned by GetQuestList is still sorted
        // even when nothing is drawn.
        if(m_grid == null || m_gridTerm == null)
        {
            Debuger.LogError("grid is null");
            return;
        }

        // The achievement tab uses m_scrollView; daily and weekly share m_scrollViewTerm.
        m_scrollView.gameObject.SetActive((m_type == NobDefine.Quest_Type.Quest_Achievement) ? true : false);
        m_scrollViewTerm.gameObject.SetActive((m_type != NobDefine.Quest_Type.Quest_Achievement) ? true : false);



        if (m_type == NobDefine.Quest_Type.Quest_Daily || m_type == NobDefine.Quest_Type.Quest_Weekly)
        {
            // The summary is the quest that counts daily clears or weekly clears. If it is
            // missing, UpdateUI returns before drawing rows or updating the new icons.
            infoData = (m_type == NobDefine.Quest_Type.Quest_Daily)
                ? WorldData.Instance.m_playerData.m_questData.GetQuestInfoData(m_type, NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_QUEST_CLEAR)
                : WorldData.Instance.m_playerData.m_questData.GetQuestInfoData(m_type, NobDefine.Quest_ActionType.QUEST_TYPE_WEEK_QUEST_CLEAR);

            if (infoData == null)
                return;

            // Float division with no clamp: ingCount 3 against termsNumber 5 gives 0.6.
            float percent = (float)infoData.ingCount / (float)infoData.tableData.termsNumber;

            // The table text is used as a format string, with the target count as its first
            // argument.
            m_termChild.FindChild("lb_Text").GetComponent<UILabel>().text = string.Format(infoData.tableData.text, infoData.tableData.termsNumber);
            m_termChild.FindChild("slider").GetComponent<UISlider>().value = percent;


            // Only the shown count is clamped. With ingCount 7 and a target of 5, the label reads
            // "140% (5/5)".
            int m_ingCount = Mathf.Min(infoData.ingCount, infoData.tableData.termsNumber);
            string percentages = Util.CombineString((percent * 100).ToString("N0"), "% (", m_ingCount.ToString(), "/", infoData.tableData.termsNumber.ToString(), ")");

            m_termChild.FindChild("slider/lb_Percentage").GetComponent<UILabel>().text = percentages;
            m_termChild.FindChild("slider/lb_IngCount").GetComponent<UILabel>().text = Util.CombineString("( ", m_ingCount.ToString(), " / ", infoData.tableData.termsNumber.ToString(), " )");

            // Every reward entry writes to the same icon and label, so the last entry in the list
            // is the one shown.
            List<NobTableData.RewardTableData> reward = WorldData.Instance.m_tableLoader.GetRewardList(infoData.tableData.reward);

            UISprite spIcon = m_termChild.FindChild("BG_Reward/sp_Icon").GetComponent<UISprite>();
            UILabel lb_count = m_termChild.FindChild("BG_Reward/lb_RewCount").GetComponent<UILabel>();
            
            for (int i = 0; i < reward.Count; i++)
            {
                // Character rewards use the HeroIcon atlas with the character's base path; all
                // other rewards use the BloodStone atlas with the item's icon name.
                if (reward[i].category == NobDefine.ITEM_CATEGORY.Character)
                {

                    spIcon.atlas = WorldData.Instance.m_atlasManager.GetAtlas("HeroIcon");
                    spIcon.spriteName = WorldData.Instance.m_tableLoader.GetCharData(reward[i].itemIndex).basePath;
                    
                    spIcon.MakePixelPerfect();
                    // After MakePixelPerfect, a sprite taller than 96 is scaled to 0.5; any other
                    // is scaled to 0.75.
                    spIcon.transform.localScale = (spIcon.height > 96) ? Vector3.one * 0.5f : Vector3.one * 0.75f;

                    lb_count.text = Util.NumToCommaStr(reward[i].maxAmount);

                }
                else
                {
                    spIcon.atlas = WorldData.Instance.m_atlasManager.GetAtlas("BloodStone");
                    spIcon.spriteName = WorldData.Instance.m_tableLoader.GetItemData(reward[i].itemIndex).iconName;
                    
                    spIcon.MakePixelPerfect();
                    // Item icons taller than 96 are scaled to 0.6, others to 0.75.
                    spIcon.transform.localScale = (spIcon.height > 96) ? Vector3.one * 0.6f : Vector3.one * 0.75f;
                    
                    lb_count.text = Util.NumToCommaStr(reward[i].maxAmount);   
                }
            }


            // The button takes clicks only when the quest is complete, and its sprite and label
            // key follow the same flag. Clicks call GetQuestReward by name.
            NoblessButton btn = m_termChild.FindChild("Btn_Complete").GetComponent<NoblessButton>();
            btn.IsColorChange = false;
            btn.GetComponent<BoxCollider>().enabled = (infoData.isComplete) ? true : false;
            btn.GetComponent<UISprite>().spriteName = (infoData.isComplete) ? "BTN_032" : "BTN_034";
            btn.SetLabelKey((infoData.isComplete) ? "UiText_956" : "UiText_957");
            btn.setMethod(this.gameObject, "GetQuestReward");

            // The clear stamp shows once the reward has been claimed.
            m_termChild.FindChild("sp_IsClear").gameObject.SetActive(infoData.isReward);

            //create
            if (infoList.Count > termChildList.Count)
            {
                // The pool grows only by the shortfall. For example, 8 quests against 5 existing
                // rows creates 3 rows, each inactive, parented to the grid at the origin with unit
                // scale.
                int cnt = infoList.Count - termChildList.Count;

                for (int i = 0; i < cnt; i++)
                {
                    GameObject obj = Instantiate(pathObj) as GameObject;
                    NGUITools.SetActive(obj.gameObject, false);
                    obj.transform.parent = m_gridTerm.transform;
                    obj.transform.localPosition = Vector3.zero;
                    obj.transform.localScale = Vector3.one;

                    InQuestInfoData child = obj.GetComponent<InQuestInfoData>();
                    child.Init();
                    termChildList.Add(child);
                }
                // Reposition lays out the new rows in the grid.
                m_gridTerm.Reposition();
            }

            // setData
            for (int i = 0; i < infoList.Count; i++)
            {
                // Rows are filled in sorted order, so row i shows the i-th quest after the sort.
                termChildList[i].setData(infoList[i], true);
            }

            // reset
            for (int i = infoList.Count; i < termChildList.Count; i++)
            {
                // Rows beyond the current list are reset rather than destroyed, so switching tabs
                // reuses them.
                termChildList[i].reset();
            }


        }
        else if (m_type == NobDefine.Quest_Type.Quest_Achievement)
        {
            //create
            if (infoList.Count > achievementChildList.Count)
            {
                // Same growth rule as the term pool, but under m_grid.
                int cnt = infoList.Count - achievementChildList.Count;

                for (int i = 0; i < cnt; i++)
                {
                    GameObject obj = Instantiate(pathObj) as GameObject;
                    NGUITools.SetActive(obj.gameObject, false);
                    obj.transform.parent = m_grid.transform;
                    obj.transform.localPosition = Vector3.zero;
                    obj.transform.localScale = Vector3.one;

                    InQuestInfoData child = obj.GetComponent<InQuestInfoData>();
                    child.Init();
                    achievementChildList.Add(child);
                }
                m_grid.Reposition();
            }

            // setData
            for (int i = 0; i < infoList.Count; i++)
            {
                achievementChildList[i].setData(infoList[i], true);
            }

            // reset
            for(int i = infoList.Count; i < achievementChildList.Count; i++)
            {
                achievementChildList[i].reset();
            }
        }

        // The summary panel is shown on every tab except achievements.
        m_termChild.gameObject.SetActive((m_type == NobDefine.Quest_Type.Quest_Achievement) ? false : true);

        // Skipped when called with false, so the player keeps their place after claiming a reward.
        if (isScroll)
        {
            m_scrollView.SetDragAmount(0f, 0f, false);
            m_scrollViewTerm.SetDragAmount(0f, 0f, false);
        }


        //new icon
        bool d_New = WorldData.Instance.m_playerData.m_questData.IsReceiveItem(NobDefine.Quest_Type.Quest_Daily);
        // The new icons are computed for all three types whatever tab is selected. The top menu
        // icon is on if any one of them is set.
        bool w_New = WorldData.Instance.m_playerData.m_questData.IsReceiveItem(NobDefine.Quest_Type.Quest_Weekly);
        bool a_New = WorldData.Instance.m_playerData.m_questData.IsReceiveItem(NobDefine.Quest_Type.Quest_Achievement);


        NGUITools.SetActive(m_spNewIcon_Daily.gameObject, d_New);
        NGUITools.SetActive(m_spNewIcon_Weekly.gameObject, w_New);
        NGUITools.SetActive(m_spNewIcon_Achievement.gameObject, a_New);
        
         
        
        if(d_New || w_New || a_New)
            LobbyUIManager.Instance.topMenu.SetQuestNewIcon(true);
        else 
            LobbyUIManager.Instance.topMenu.SetQuestNewIcon(false);

    }

    // 설명 도움말 버튼
    private void ShowHelpUI()
    {
        // Bound by name to the help button in Init.
        Util.CafeLinkHelp(7, 2);
    }

    /// <summary>
    /// Finds the first achievement row whose quest's table terms equal actionType, or returns null.
    /// The list is empty until the achievement tab has been drawn once.
    /// </summary>
    public InQuestInfoData GetQuestInfoSlotByActionType(NobDefine.Quest_ActionType actionType)
    {
        for (int i = 0; i < achievementChildList.Count; i++)
        {
            if (achievementChildList[i].GetQuestInfoData().tableData.terms.Equals(actionType))
                return achievementChildList[i];
        }

        return null;
    }

    public void GetQuestReward()
    {
        // Does nothing unless the summary quest is complete and not yet claimed.
        if (infoData.isComplete && !infoData.isReward)
        {
            noblesse.Request send = new noblesse.Request();
            send.command = noblesse.Request.Command.QUEST_REWARD;
            send.quest_reward = new noblesse.Request.QuestReward();

            // The claim is identified by the quest's table index.
            send.quest_reward.quest_id = infoData.tableIndex;

            send.quest_reward.event_info = new noblesse.Common.EventQuestAction();

			// For an achievement-type summary the list stays empty, so event_update is sent as
			// false.
			List<noblesse.Common.EventQuestAction.UpdateAction> clearlist = new List<noblesse.Common.EventQuestAction.UpdateAction > ();

			if (infoData.tableData.type == NobDefine.Quest_Type.Quest_Daily) {

				clearlist = Singleton<EventQuestManager>.Instance.GetEventQuestClearList (NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_QUEST_CLEAR);

			} else if (infoData.tableData.type == NobDefine.Quest_Type.Quest_Weekly) {

				clearlist = Singleton<EventQuestManager>.Instance.GetEventQuestClearList (NobDefine.Quest_ActionType.QUEST_TYPE_WEEK_QUEST_CLEAR);

			}

			// event_update tells the request whether clear actions are attached to update_list.
			if (clearlist.Count == 0) {

				send.quest_reward.event_info.event_update = false;

			} else {
				
				send.quest_reward.event_info.event_update = true;

				send.quest_reward.event_info.update_list.AddRange (clearlist);

			}

            NetworkManager.Instance.Send(send, OnQuestReward, null,true);
        }
    }

    /// <summary>
    /// Only a SUCCESS reply changes anything. The present list refreshes, the claim flags flip, the
    /// daily or weekly clear count rises by one, and the window redraws without scrolling before a
    /// toast is shown.
    /// </summary>
    void OnQuestReward(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            // Marks the present list for refresh and lights the post icon from that flag.
            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
            EventLobbyPresent.instance.UpdatePresentList();
            // After this the redraw shows a disabled button and the clear stamp.
            infoData.isComplete = false;
            infoData.isReward = true;

            if (infoData.tableData.type == NobDefine.Quest_Type.Quest_Daily || 
                infoData.tableData.type == NobDefine.Quest_Type.Quest_Weekly)
            {
                // Daily and weekly claims also pass 1 to the event quest manager before the clear
                // count is raised.
                Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

                if (infoData.tableData.type == NobDefine.Quest_Type.Quest_Daily)
                {
                    // Passes the matching clear action and 1 to UpdateCount.
                    WorldData.Instance.m_playerData.m_questData.UpdateCount(
                        NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_QUEST_CLEAR, 1);
                }
                else if (infoData.tableData.type == NobDefine.Quest_Type.Quest_Weekly)
                {
                    WorldData.Instance.m_playerData.m_questData.UpdateCount(
                        NobDefine.Quest_ActionType.QUEST_TYPE_WEEK_QUEST_CLEAR, 1);
                }
            }

            // If the navigation manager reports a quest it can complete, the quest UI is shown.
            if( Singleton<NaviManager>.Instance.IsCompleteQuest() ) {

                // 네비게이션 완료 가능한 퀘스트가 있다면...
                WorldData.Instance.m_playerData.m_questData.ShowUI();
            }

            // Redraws without resetting the scroll position.
            UpdateUI(false);
        
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_184"));
        }
    }
}
