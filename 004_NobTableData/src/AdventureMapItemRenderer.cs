/*
 * Shows one exploration entry, combining the condition table row chosen by m_curIndex with the
 * server state in m_curData. Init must run first to cache the child widgets and build the reward
 * slots. setData then stores both inputs and calls Draw. Draw picks the condition view for state
 * Enable or the in-progress view with the assigned characters, then fills base rewards followed by
 * success rewards. While the state is Playing, OnChangeTime sits on the shared WorldData timer
 * list, updates the countdown and bar, and on expiry switches the state to Finish and redraws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

//탐험 맵 아이템 렌더
public class AdventureMapItemRenderer : MonoBehaviour
{
    public int m_curIndex = 0;//GameTable에서 몇 번째 데이터인지
    public AdventureInfo m_curData = null;//서버 Data

    UILabel m_lbTitle;
    UILabel m_lbDesc;
    UILabel m_lbClickInfo;
    NoblessButton m_btn;

    /// <summary>
    /// Children of playingGroup are shown in every state except Enable; the slider is looked up
    /// under the playing title label, not directly under the group.
    /// </summary>
    GameObject m_playingGroup;
    UILabel m_lbPlayingTitle;
    UILabel m_lbPlayingDesc;
    UILabel m_lbPlayingTime;
    UISlider m_slPlayingRate;

    /// <summary>
    /// Index i of m_lSlotBack is the background that holds slot i of m_lRewardSlots, so the two
    /// lists stay the same length and order.
    /// </summary>
    UIGrid m_rewardGrid;
    List<UISprite> m_lSlotBack;
    List<SlotData> m_lRewardSlots;

    /// <summary>
    /// Both item lists are fixed pools built once in Init; Draw fills the first entries and hides
    /// the rest.
    /// </summary>
    GameObject m_ConditionGroup;
    UIGrid m_ConditionGrid;
    List<AdventureConditionTypeItem> m_ConditionItems;

    GameObject m_UsingGroup;
    UIGrid m_UsingGrid;
    List<AdventureConditionTypeItem> m_UsingItems;

    /// <summary>
    /// Children are found by fixed names, so the prefab hierarchy must keep them; btnTarget and
    /// btnFunction become the click handler of the Back button.
    /// </summary>
    public void Init(GameObject btnTarget, string btnFunction)
    {
        m_lbTitle = transform.FindChild("LabelTitle").GetComponent<UILabel>();
        m_lbDesc = transform.FindChild("LabelDesc").GetComponent<UILabel>();
        m_lbClickInfo = transform.FindChild("LabelClickInfo").GetComponent<UILabel>();
        m_btn = transform.FindChild("Back").GetComponent<NoblessButton>();
        m_btn.setMethod(btnTarget, btnFunction, string.Empty, string.Empty);
        m_btn.IsScaleChange = false;

        m_playingGroup = transform.FindChild("playingGroup").gameObject;
        m_lbPlayingTitle = m_playingGroup.transform.FindChild("LabelTitle").GetComponent<UILabel>();
        m_lbPlayingDesc = m_playingGroup.transform.FindChild("LabelDesc").GetComponent<UILabel>();
        m_lbPlayingTime = m_playingGroup.transform.FindChild("LabelTime").GetComponent<UILabel>();
        m_slPlayingRate = m_lbPlayingTitle.transform.FindChild("Slider").GetComponent<UISlider>();

        m_rewardGrid = transform.FindChild("RewardGroup/Grid").GetComponentInChildren<UIGrid>();
        // Every UISprite under the reward grid counts as a slot background, so the number of
        // reward slots equals the number of such sprites.
        m_lSlotBack = new List<UISprite>(m_rewardGrid.transform.GetComponentsInChildren<UISprite>());
        m_lRewardSlots = new List<SlotData>();

        // One slot per background, parented to it at 1.2 scale; UIDragScrollView lets drags on a
        // slot scroll the enclosing view, and ValueComponent is added so SetSlot can store the
        // reward's table index.
        UnityEngine.Object prefab = ResourcesLoader.Load("UI/Common/Slot");
        for (int i = 0; i < m_lSlotBack.Count; ++i)
        {
            GameObject newObj = GameObject.Instantiate(prefab) as GameObject;
            newObj.AddComponent<UIDragScrollView>();
            newObj.transform.parent = m_lSlotBack[i].transform;
            newObj.transform.localPosition = Vector3.zero;
            newObj.transform.localScale = Vector3.one * 1.2f;
            newObj.AddComponent<ValueComponent>();
            
            SlotData data = newObj.GetComponent<SlotData>();
            data.Init(true, null, "empty", false);
            m_lRewardSlots.Add(data);
        }

        m_ConditionGroup = transform.FindChild("ConditionGroup").gameObject;
        m_ConditionGrid = m_ConditionGroup.GetComponentInChildren<UIGrid>();
        // Passing true includes inactive items, so the pool is complete even after Draw has hidden
        // some of them.
        m_ConditionItems = new List<AdventureConditionTypeItem>(m_ConditionGrid.transform.GetComponentsInChildren<AdventureConditionTypeItem>(true));
        for (int i = 0; i < m_ConditionItems.Count; ++i)
        {
            m_ConditionItems[i].Init();
        }


        m_UsingGroup = transform.FindChild("UseGroup").gameObject;
        m_UsingGrid = m_UsingGroup.GetComponentInChildren<UIGrid>();
        m_UsingItems = new List<AdventureConditionTypeItem>(m_UsingGrid.transform.GetComponentsInChildren<AdventureConditionTypeItem>(true));
        for (int i = 0; i < m_UsingItems.Count; ++i)
        {
            m_UsingItems[i].Init();
        }
    }

    public void setData(int tableIndex, AdventureInfo data)
    {
        m_curIndex = tableIndex;
        m_curData = data;

        Draw();
    }

    void Draw()
    {
        TableLoader table = WorldData.Instance.m_tableLoader;
        NobTableData.AdventureConditionTableData tableData = table.GetAdventureConditionTableData(m_curIndex);

        m_lbTitle.text = tableData.NameString;
        m_lbDesc.text = tableData.StoryString;

        // Reset first so that fields filled only in the Playing branch do not keep values from an
        // earlier draw.
        m_lbPlayingTime.text = string.Empty;
        m_slPlayingRate.gameObject.SetActive(false);

        m_lbDesc.gameObject.SetActive(m_curData.adventure_flag == AdventureInfo.STATE.Enable);
        m_playingGroup.SetActive(m_curData.adventure_flag != AdventureInfo.STATE.Enable);

        switch (m_curData.adventure_flag)
        {
            case AdventureInfo.STATE.Playing:
                // success_rate is capped at 10000 and divided by 100, so 10000 shows as 100 and
                // 7500 as 75.
                m_lbPlayingTime.text = string.Format(LanguageManager.GetText("UiText_5600"), Mathf.Min(m_curData.success_rate, 10000) / 100);
                m_lbPlayingDesc.text = "탐험  취소 시 보상은 획득할 수 없습니다";
                m_lbClickInfo.text = LanguageManager.GetText("UiText_5579");
                m_slPlayingRate.gameObject.SetActive(true);

                // Updates the countdown at once rather than waiting for a tick, then registers the
                // timer handler through OnEnable's duplicate check.
                OnChangeTime();
                OnEnable();
                break;
            case AdventureInfo.STATE.Finish:
                m_lbPlayingDesc.text = "탐험이 완료되었습니다";
                m_lbPlayingTitle.text = LanguageManager.GetText("UiText_5547");
                m_lbClickInfo.text = LanguageManager.GetText("UiText_5581");
                m_slPlayingRate.gameObject.SetActive(true);
                m_slPlayingRate.value = 1;

                OnDisable();
                break;
            case AdventureInfo.STATE.Enable:
                m_lbClickInfo.text = LanguageManager.GetText("UiText_5580");
                break;
            default:
                OnDisable();
                break;
        }

        int count = 0;

        if (m_curData.adventure_flag == AdventureInfo.STATE.Enable)
        {
            m_UsingGroup.gameObject.SetActive(false);
            m_ConditionGroup.gameObject.SetActive(true);

            // Entry i of ConditionIndex drives condition item i, so the row may list no more
            // entries than the pool holds; an entry of 0 hides its item.
            count = tableData.ConditionIndex.Count;

            for (int i = 0; i < count; ++i)
            {
                AdventureConditionTypeItem item = m_ConditionItems[i];
                int itemType = tableData.ConditionIndex[i];

                if (itemType != 0)
                {
                    item.SetData(tableData.ConditionType, itemType);
                    item.gameObject.SetActive(true);
                }
                else
                {
                    item.gameObject.SetActive(false);
                }
            }

            // Items past the listed count are hidden before Reposition lays the grid out again.
            for (int i = count; i < m_ConditionItems.Count; ++i)
            {
                m_ConditionItems[i].gameObject.SetActive(false);
            }

            m_ConditionGrid.Reposition();
        }
        else
        {
            m_UsingGroup.gameObject.SetActive(true);
            m_ConditionGroup.gameObject.SetActive(false);

            count = m_curData.character_list.Count;

            for (int i = 0; i < count; ++i)
            {
                AdventureConditionTypeItem item = m_UsingItems[i];
                // character_list holds data indexes looked up among the player's characters; one
                // that is not found hides its item.
                CharData charData = WorldData.Instance.m_playerData.GetCharByDataIndex(m_curData.character_list[i]);

                if (charData != null)
                {
                    item.SetCharData(charData.tableData);
                    item.gameObject.SetActive(true);
                }
                else
                {
                    item.gameObject.SetActive(false);
                }
            }

            for (int i = count; i < m_UsingItems.Count; ++i)
            {
                m_UsingItems[i].gameObject.SetActive(false);
            }

            m_UsingGrid.Reposition();
        }

        // difficulty counts from 1: difficulty 1 reads RewardIndex[0], difficulty 3 reads
        // RewardIndex[2], and 0 or less clamps to index 0.
        int rewardIndex = tableData.RewardIndex[Mathf.Max(m_curData.difficulty - 1, 0)];
        List<NobTableData.RewardTableData> rewardList = table.GetRewardList(rewardIndex);
        List<NobTableData.RewardTableData> successRewardList = table.GetRewardList(tableData.SuccessRewardIndex);
        // Base rewards fill slots from 0 and success rewards follow, so with 3 base rewards the
        // success list starts at slot 3, tinted yellow.
        SetSlot(0, rewardList);
        SetSlot(rewardList.Count, successRewardList, true);
    }

    /// <summary>
    /// Unity calls this on activation and Draw calls it directly; the Contains check keeps the
    /// handler from being added twice.
    /// </summary>
    void OnEnable()
    {
        if (m_curData != null && m_curData.adventure_flag == AdventureInfo.STATE.Playing && WorldData.Instance.TimerListener.Contains(OnChangeTime) == false)
        {
            WorldData.Instance.TimerListener.Add(OnChangeTime);
        }
    }

    /// <summary>
    /// Also called directly when the run ends or leaves Playing; the listener list is touched only
    /// while WorldData.isInit is true.
    /// </summary>
    void OnDisable()
    {
        if (WorldData.isInit && WorldData.Instance.TimerListener.Contains(OnChangeTime))
        {
            WorldData.Instance.TimerListener.Remove(OnChangeTime);
        }
    }

    void OnChangeTime()
    {
        // Each tick rechecks the state and unregisters once it is no longer Playing.
        if (m_curData.adventure_flag != AdventureInfo.STATE.Playing)
        {
            OnDisable();
            return;
        }

        TimeSpan remainTime = m_curData.end_time - System.DateTime.Now;
        if (remainTime.TotalSeconds <= 0)
        {
            OnDisable();
            // Setting Finish before Draw makes the redraw take the Finish branch and show a full
            // bar.
            m_curData.adventure_flag = AdventureInfo.STATE.Finish;
            Draw();
            return;
        }

        m_lbPlayingTitle.text = string.Format(LanguageManager.GetText("UiText_5549"), Util.GetTimeStringHHMMSS((int)remainTime.TotalSeconds));

        // Table Time is in hours: Time 2 gives 7200 seconds, and with 1800 seconds left the bar
        // reads (7200-1800)/7200 = 0.75.
        float maxSecondTime = WorldData.Instance.m_tableLoader.GetAdventureTableData(m_curData.difficulty).Time * 3600f;
        float curSecondTime = (float)remainTime.TotalSeconds;
        
        m_slPlayingRate.value = (maxSecondTime - curSecondTime) / maxSecondTime;
    }
    
    /// <summary>
    /// Start is the first slot to fill and index walks list in step with i; Start + list.Count must
    /// not exceed the slot count.
    /// </summary>
    void SetSlot(int Start, List<NobTableData.RewardTableData> list, bool isGreatSuccess = false)
    {
        int index = 0;

        for (int i = Start; i < Start + list.Count; ++i, ++index)
        {
            NobTableData.RewardTableData data = list[index];
            // Entries with itemIndex 0 are skipped and leave their slot as it was.
            if (data.itemIndex == 0)
            {
                continue;
            }

            SlotData slot = m_lRewardSlots[i];

			if (data.category.Equals(NobDefine.ITEM_CATEGORY.Character))
			{
				CharData d = new CharData(data.itemIndex);
				slot.SetCharData(d, gameObject, false, false, false);
			}
			else
			{
				ItemData d = new ItemData(data.itemIndex);

				// The minimum amount is set only once the exploration has begun; in the Enable
				// state the amount is not set here.
				if (m_curData.adventure_flag != AdventureInfo.STATE.Enable)
				{
					d.amount = data.minAmount;
				}

				slot.SetItemData(d, false, false, true);
			}

            slot.GetComponent<NoblessButton>().functionName = "OnClickSlot";
            // linkedIndex stores the reward's table index on the slot, next to the OnClickSlot
            // handler name.
            slot.GetComponent<ValueComponent>().linkedIndex = data.tableIndex;
            slot.gameObject.SetActive(true);
            slot.getBackGround().color = isGreatSuccess ? Color.yellow : Color.white;
        }
    }

    void OnClickItem(GameObject obj)
    {
    }
}
