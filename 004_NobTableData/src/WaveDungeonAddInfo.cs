/*
 * Builds a two-tab wave dungeon window: one tab lists the player's earlier wave entries and the
 * other lists ranking rewards. UiInit finds the child objects, points both tab toggles at
 * OnClickTabBtn, and fills the reward grid once from the reward ranking table for WAVE_MODE. A tab
 * click sets CurType and then calls Draw. Draw refills the earlier-waves list from player data
 * when that tab is chosen and shows only the panel that matches CurType.
 */
using UnityEngine;
using System.Collections.Generic;
using NobTableData;

public class WaveDungeonAddInfo : WindowBase
{
    private UIToggle btnTab1;
    private UIToggle btnTab2;

    private GameObject beforeInfoTab;
    /// <summary>
    /// A fixed set of item views found at init. DrawBeforeRank fills them from index 0 and hides
    /// the ones left over.
    /// </summary>
    private WaveBeforeInfoItem[] beforeInfoItems;
    private GameObject lbNotFound;

    private GameObject rewardInfoTab;
    private Transform Tr_Grid;
    private List<WaveRankRewardItem> rewardItems;

    public enum OPEN_TYPE
    {
        beforeRank,
        rewardInfo,
    }
    private OPEN_TYPE m_curType;
    /// <summary>
    /// Draw reads this to pick the visible panel, so a caller can set it before the window draws.
    /// </summary>
    public OPEN_TYPE CurType { get { return m_curType; } set { m_curType = value; } }

    #region - Init -

    public override void UiInit()
    {
        base.UiInit();

        btnTab1 = transform.FindChild("btnTab (1)").GetComponent<UIToggle>();
        btnTab1.onChange.Add(new EventDelegate(this, "OnClickTabBtn"));
        btnTab2 = transform.FindChild("btnTab (2)").GetComponent<UIToggle>();
        btnTab2.onChange.Add(new EventDelegate(this, "OnClickTabBtn"));
        btnTab1.GetComponent<UIToggleAddOn>().Init();
        btnTab2.GetComponent<UIToggleAddOn>().Init();

        beforeInfoTab = transform.FindChild("beforeInfo").gameObject;
        lbNotFound = beforeInfoTab.transform.FindChild("LabelNotFound").gameObject;

        // Called without includeInactive, so only items on active objects at init time join the
        // set.
        beforeInfoItems = beforeInfoTab.GetComponentsInChildren<WaveBeforeInfoItem>();
        for (int i = 0; i < beforeInfoItems.Length; i++)
            beforeInfoItems[i].Init();

        rewardItems = new List<WaveRankRewardItem>();
        rewardInfoTab = transform.FindChild("rewardInfo").gameObject;
        Tr_Grid = rewardInfoTab.transform.FindChild("Grid").transform;

        // The reward rows are read only here. Draw's rewardInfo case does nothing, so the grid
        // shows the table as it was at UiInit.
        List<NobTableData.RewardRankingData> currList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.WAVE_MODE);
        for (int i = 0; i < Tr_Grid.childCount; i++)
        {
            // Slot i is found by the name "item_" + i and paired with table row i. For example,
            // with 5 children and 3 rows, item_0 to item_2 get data and item_3 and item_4 are
            // hidden.
            WaveRankRewardItem item = Tr_Grid.FindChild("item_" + i).GetComponent<WaveRankRewardItem>();
            if (null != item)
            {
                item.Init();
                if (i < currList.Count)
                    item.SetData(currList[i], NobDefine.RankRewardType.None);
                else
                    item.gameObject.SetActive(false);
                rewardItems.Add(item);
            }
        }

        btnClose.setMethod(this.gameObject, "OnClickClose");
    }

    void OnClickTabBtn()
    {
        Singleton<SoundManager>.Instance.PlayUISound("ui_tap");

        // Both toggles share this handler, so the group's current selection decides the tab, not
        // the toggle that raised the event.
        GameObject currToggle = UIToggleAddOn.GetSelectToggle(NobDefine.UI_TOGGLE_GROUP.Wave_AddInfo_Tab);

        if(currToggle == btnTab1.gameObject)
        {
            CurType = OPEN_TYPE.beforeRank;
        }
        else if (currToggle == btnTab2.gameObject)
        {
            CurType = OPEN_TYPE.rewardInfo;
        }
        else
        {
            // If neither toggle matches, CurType keeps its old value and Draw repeats the previous
            // tab.
            Debuger.LogError("undefined type : " + currToggle);
        }

        btnTab1.GetComponent<UIToggleChangeLabelColor>().invalidate();
        btnTab2.GetComponent<UIToggleChangeLabelColor>().invalidate();

        Draw();
    }
    #endregion - Init -

    #region - Draw -

    protected override void Draw()
    {
        base.Draw();

        switch (CurType)
        {
            case OPEN_TYPE.beforeRank:
                DrawBeforeRank();
                break;
            case OPEN_TYPE.rewardInfo:
                // The reward grid needs no redraw because it was filled in UiInit.
                break;
        }

        beforeInfoTab.SetActive(CurType == OPEN_TYPE.beforeRank);
        rewardInfoTab.SetActive(CurType == OPEN_TYPE.rewardInfo);
    }

    private void DrawBeforeRank()
    {
        MyWaveDungeonInfo nowWaveDungeonData = Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData;

        // The "not found" label shows only when the player has no wave entries.
        lbNotFound.SetActive(nowWaveDungeonData.wave_list.Count.Equals(0));
        // This assumes wave_list holds no more entries than there are pooled items.
        for (int i = 0; i < nowWaveDungeonData.wave_list.Count; i++)
        {
            beforeInfoItems[i].SetData(nowWaveDungeonData.wave_list[i]);
            beforeInfoItems[i].gameObject.SetActive(true);
        }

        // Hides the unused tail. For example, with 4 items and 2 waves, items 2 and 3 are hidden.
        for (int i = nowWaveDungeonData.wave_list.Count; i < beforeInfoItems.Length; i++)
            beforeInfoItems[i].gameObject.SetActive(false);
    }

    #endregion - Draw -

    void OnClickClose()
    {
        LobbyUIManager.Instance.CloseWindow();
    }
}
