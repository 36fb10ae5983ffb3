/*
 * Shows one act of the story mode as a horizontal strip of stage slots and lets the player pick an
 * unlocked stage and enter it. Show calls drawStage, which looks in StageData for the act's
 * cleared-stage list. If the list is missing, the window asks the server once, draws without star
 * counts and ignores clicks through isWaitingServer until OnReciveClearStageList stores the reply
 * and redraws. drawStageItem fills each slot from the act's map table, unlocks slots up to one
 * past the last cleared stage, restores the saved selection and scrolls to it, and
 * DrawSelectedItem fills the reward, monster and stage label for that slot. The page buttons
 * change CurStoryActPage and redraw, and OnClickEnter records the selected map before opening the
 * deck screen.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using noblesse;
using NetWork;
using NobTableData;

public class WindowStoryStageInfo : WindowBase
{
    private UIScrollView m_scrollView = null;
    private Transform m_grid = null;
    private GameObject m_selectCover = null;
    /// <summary>
    /// Slot renderers in grid order; list index i is also the index given to that slot's Init and
    /// its stage offset within the act.
    /// </summary>
    private List<StoryStageItemRenderer> m_items = null;
    StoryStageItemRenderer SelectedItem = null;
    public StoryStageItemRenderer m_selectedItem { get { return SelectedItem; } set { SelectedItem = value; } }

    private UILabel m_lbAct = null;
    private UILabel m_lbStage = null;
    private NoblessButton m_btnPrev = null;
    private NoblessButton m_btnNext = null;
    private NoblessButton m_btnEnter = null;
    private RewardWidget m_rewardWidget = null;
    private MonsterWidget m_MonsterWidget = null;
    private StarRewardWidget m_StarRewardWidget = null;

    /// <summary>
    /// True from sending the clear-list request until the reply has been drawn; while set, clicks
    /// on slots, page buttons and enter are ignored.
    /// </summary>
    private bool isWaitingServer = false;

    public override void UiInit()
    {
        base.UiInit();

        m_scrollView = transform.FindChild("Scroll View").GetComponent<UIScrollView>();
        m_grid = m_scrollView.transform.FindChild("Grid");
        // Inactive children are included, so hidden slots in the grid are listed as well.
        m_items = new List<StoryStageItemRenderer>(m_grid.GetComponentsInChildren<StoryStageItemRenderer>(true));
        for (int i = 0; i < m_items.Count; i++)
        {
            m_items[i].Init(OnClickItem, i);
        }
        m_selectCover = transform.FindChild("Cover").gameObject;
        m_selectCover.SetActive(false);

        m_lbAct = transform.FindChild("LabelAct").GetComponent<UILabel>();
        m_lbStage = transform.FindChild("LabelStage").GetComponent<UILabel>();
        m_btnPrev = transform.FindChild("btnPrevAct").GetComponent<NoblessButton>();
        m_btnPrev.setMethod(gameObject, "OnClickPageBtn", string.Empty, string.Empty);
        m_btnNext = transform.FindChild("btnNextAct").GetComponent<NoblessButton>();
        m_btnNext.setMethod(gameObject, "OnClickPageBtn", string.Empty, string.Empty);

        m_btnEnter = transform.FindChild("btnEnter").GetComponent<NoblessButton>();
        m_btnEnter.setMethod(gameObject, "OnClickEnter", string.Empty, string.Empty);

        m_rewardWidget = transform.FindChild("RewardWidget").GetComponent<RewardWidget>(); m_rewardWidget.Init();
        m_MonsterWidget = transform.FindChild("MonsterWidget").GetComponent<MonsterWidget>(); m_MonsterWidget.Init();
        m_StarRewardWidget = transform.FindChild("StarRewardWidget").GetComponent<StarRewardWidget>(); m_StarRewardWidget.Init();

        m_scrollView.ResetPosition();
        m_scrollView.horizontalScrollBar.value = 0;
    }

    /// <summary>
    /// Grows the slot list to count by cloning the first slot under the grid. It needs at least one
    /// slot already and never removes any, so a count below the current size changes nothing. With
    /// 15 slots and count 20, slots 15 to 19 are cloned and given those indexes.
    /// </summary>
    void AddSlot(int count)
    {
        if (m_items.Count == count) return;

        StoryStageItemRenderer itemOri = m_items[0];
        Transform trOri = itemOri.transform;
        for (int i = m_items.Count; i < count; i++)
        {
            Transform trNew = Instantiate(trOri) as Transform;
            StoryStageItemRenderer newItem = trNew.GetComponent<StoryStageItemRenderer>();

            trNew.parent = m_grid.transform;
            trNew.localScale = trOri.localScale;

            newItem.Init(OnClickItem, i);

            m_items.Add(newItem);
        }
    }

    public override void Show()
    {
        base.Show();
        drawStage();
    }

    void drawStage()
    {
        var data = getData();

        // The strip is grown to 20 slots, matching the 20 stages per act used in the stage number
        // below.
        AddSlot(20);

        // Without cached data the request is sent only once, since the flag stops a second Show or
        // page change from sending another before the reply; the slots are still drawn now, with
        // zero stars.
        if (data == null)
        {
            if (!isWaitingServer)
            {
                GetClearStageList();
                drawStageItem();
                isWaitingServer = true;
            }
            return;
        }

        // Reached on the redraw from OnReciveClearStageList, or whenever the act's list is already
        // cached.
        isWaitingServer = false;
        drawStageItem();
    }

    void drawStageItem()
    {
        int currentActIndex = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;
        // An act page below 1 is drawn as act 1.
        currentActIndex = Mathf.Max(1, currentActIndex);

        WorldData gameData = Singleton<WorldData>.Instance;
        PlayerData player = gameData.m_playerData;
        var infoData = player.m_StageData.GetInfo(Define.DungeonMode.STORY).LastInfo;
        int lastStage = infoData == null ? 0 : infoData.tableIndex;
        int lastact = infoData == null ? 0 : infoData.groupIndex;
        // Act 1 has no previous page, so its button stops taking clicks.
        m_btnPrev.GetComponent<BoxCollider>().enabled = !currentActIndex.Equals(1);

        m_btnPrev.SetLabel("act. " + Mathf.Max(1, currentActIndex - 1));
        // Next is clickable when the last cleared stage lies in a later act, or sits exactly on
        // this act's last stage: lastStage 40 on act 2 gives 40 / 20 == 2.
        m_btnNext.GetComponent<BoxCollider>().enabled = currentActIndex < lastact || lastStage / 20 == currentActIndex;
        m_btnNext.SetLabel("act. " + (currentActIndex + 1));
        m_lbAct.text = "Act." + currentActIndex;
        m_lbStage.text = string.Empty;

        List<MapInfoData> list = gameData.m_tableLoader.GetMapInfoList(Define.DungeonMode.STORY, currentActIndex);

        var data = getData();

        m_StarRewardWidget.SetSlider(null);

        int prevChapter = 0;
        int stepCount = 0;
        for (int i = 0; i < m_items.Count; i++)
        {
            MapInfoData info = list[i];

            // The chapter is the second underscore-separated part of the scene name plus one.
            // stepCount counts consecutive slots of one chapter and wraps after 5, so six such
            // slots get 0 to 5 and a seventh gets 0 again.
            int chapter = int.Parse(info.sceneName.Split('_')[1]) + 1;
            if (prevChapter.Equals(chapter))
            {
                stepCount++;
                if (stepCount > 5) stepCount = 0;
            }
            else
            {
                prevChapter = chapter;
                stepCount = 0;
            }

            // Stage number across all acts: on act 2, slot 0 is stage 21. A slot is unlocked when
            // its stage is at most one past the last cleared stage, so with lastStage 20 stage 21
            // is open and 22 is not.
            int stage = i + 1 + ((currentActIndex - 1) * 20);
            int starCount = 0;
            if (data != null)
            {
                // If several entries share the stage id, the last one's star count is used.
                foreach (var v in data.stage_list)
                {
                    if (v.stage_id.Equals(stage))
                    {
                        starCount = v.star_cnt;
                    }
                }
            }

            StoryStageItemRenderer item = m_items[i];
            item.SetData(info, stage <= lastStage + 1, stepCount, starCount);

            // The slot whose table index matches the stored story selection becomes the selection
            // again.
            if (info.tableIndex.Equals(player.m_StageData.m_storySelctedIndex))
                m_selectedItem = item;
        }

        if (data != null)
        {
            m_StarRewardWidget.SetSlider(data);
        }

        // A missing or locked selection falls back to the first slot, or to none when that slot is
        // locked too.
        if (m_selectedItem == null || !m_selectedItem.isSelectable)
        {
            m_selectedItem = m_items[0].isSelectable ? m_items[0] : null;
        }
        DrawSelectedItem();

        if (m_selectedItem == null)
        {
            m_scrollView.SetDragAmount(0, 0, false);
        }
        else
        {
            // Drag amount is taken from x positions with end at 1200: a selected slot at 1000 and
            // a last slot at 3000 give (1000 - 600) / (3000 - 1200), about 0.22.
            float top = m_selectedItem.transform.localPosition.x;
            float bot = m_items[m_items.Count - 1].transform.localPosition.x;
            float end = 1200f;

            float a = ((top - end / 2) / (bot - end));
            m_scrollView.SetDragAmount(a, 0, false);
        }
    }

    void OnClickItem(StoryStageItemRenderer item)
    {
        if (isWaitingServer)
        {
            Debuger.Log("is waiting");
            return;
        }

        if (!item.isSelectable)
        {
            if (CommonMsgBox.instance)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_963"));
            }
            return;
        }

        m_selectedItem = item;
        DrawSelectedItem();
    }

    /// <summary>
    /// Draws the selected slot's rewards, monsters and stage label and moves the highlight cover
    /// under that slot; with no selection the cover is hidden and the label cleared instead.
    /// </summary>
    void DrawSelectedItem()
    {
        if (m_selectedItem == null)
        {
            m_selectCover.SetActive(false);
            m_selectedItem = null;
            m_lbStage.text = string.Empty;
        }
        else
        {
            m_rewardWidget.Draw(m_selectedItem.MapInfo);
            m_MonsterWidget.Draw(m_selectedItem.MapInfo);
            m_lbStage.text = string.Format(LanguageManager.GetText("UiText_964"), m_selectedItem.MapInfo.stageIndex);

            m_selectCover.transform.parent = m_selectedItem.transform;
            m_selectCover.transform.localPosition = Vector3.zero;
            // Turning the cover off before on makes each activation a fresh enable, even when the
            // cover was already shown on another slot.
            m_selectCover.SetActive(false);
            m_selectCover.SetActive(true);
        }
    }

    void OnClickPageBtn(GameObject obj)
    {
        if (isWaitingServer)
        {
            Debuger.Log("is waiting");
            return;
        }

        int currentActIndex = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;
        if (obj == m_btnPrev.gameObject)
        {
            currentActIndex--;
        }
        else
        {
            currentActIndex++;
        }

        // The move is dropped when the new act is negative or has no story maps in the table.
        if (currentActIndex < 0 || Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoList(Define.DungeonMode.STORY, currentActIndex).Count == 0) return;

        Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage = currentActIndex;
        // The selection is cleared so a slot from the old act is not kept; drawStageItem then
        // restores the stored selection or falls back to the first slot.
        m_selectedItem = null;
        DrawSelectedItem();

        drawStage();
    }

    /// <summary>
    /// Returns the cached cleared-stage list for the current act page, which drawStage treats as
    /// missing when null.
    /// </summary>
    ClearStageList getData()
    {
        return Singleton<WorldData>.Instance.m_playerData.m_StageData.GetClearStoryList(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage);
    }

    void GetClearStageList()
    {
        // Asks the server for the cleared stages of the current act page, with the reply handled
        // by OnReciveClearStageList.
        Request req = new Request();
        req.command = Request.Command.CLEAR_STAGE_LIST;
        req.clear_stage_list = new Request.ClearStageList();
        req.clear_stage_list.stage_type = 1;
        req.clear_stage_list.act = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;
        Singleton<NetworkManager>.Instance.Send(req, OnReciveClearStageList, null);
    }

    void OnReciveClearStageList(Response res)
    {
        // The reply is cached under whichever act is current when it arrives, and the redraw then
        // finds the data and clears isWaitingServer.
        Singleton<WorldData>.Instance.m_playerData.m_StageData.AddClearStoryList(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage, new ClearStageList(res.clear_stage_list));
        drawStage();
    }

    public void OnClickEnter()
    {
        if (isWaitingServer)
        {
            Debuger.Log("is waiting");
            return;
        }

        // m_selectedItem can be null when no stage is selectable, so it is checked before MapInfo
        // is read.
        NobTableData.MapInfoData select = m_selectedItem == null ? null : m_selectedItem.MapInfo;
        if (select != null)
        {
            // With no selection nothing is recorded, but the deck screen still opens.
            Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.STORY, select.tableIndex);
        }
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.DeckAndFriend);
    }
}
