/*
 * Shows the combination list. Seven menu toggles filter the combination table by reward category,
 * combination type and subtype, and each matching row is drawn in a pooled slot with its remaining
 * cool time from the server. Draw requests the cool-time list when none is held or the last
 * request is more than 60 seconds old; otherwise it redraws from the cached list. Slots are
 * created on demand, reused, and hidden rather than destroyed. SetRefreshCoolTime makes the next
 * Draw send a new request.
 */
using noblesse;
using NobDefine;
using NobTableData;
using System;
using System.Collections.Generic;
using UnityEngine;

public class WindowCombination : WindowBase
{
    /// <summary>
    /// Values 0 through 6 are toggle indexes and match the digit at the end of each toggle's name;
    /// MAX, which is 7, sets the size of the toggle array.
    /// </summary>
    public enum COMBINATION_REWARD_TYPE
    {
        ALL = 0,
        SPECIAL_CHARACTER,
        OFFENCE_CHARACTER,
        DEFENCE_CHARACTER,
        HEALTH_CHARACTER,

        SUMMON,

        AWAKEN,         // 각성

        MAX
    }

    Transform m_transform;
    COMBINATION_REWARD_TYPE m_curType = COMBINATION_REWARD_TYPE.ALL;

    /// <summary>
    /// Seconds between cool-time requests, measured against Time.realtimeSinceStartup.
    /// </summary>
    float SEND_PACKET_TERM = 60f;
    /// <summary>
    /// 0 means no request has been sent yet or SetRefreshCoolTime has reset the timer.
    /// </summary>
    float m_lastSendPacketTime = 0f;
    /// <summary>
    /// Null until the first successful response; a failed response leaves the previous list in
    /// place.
    /// </summary>
    List<noblesse.Response.CombinationList.CombiInfo> m_coolTimeList = null;
    UIGrid m_grid;
    UIScrollView m_scroll;
    Transform[] m_toggles;

    List<CombinationDataSlot> m_slots;

    public override void UiInit()
    {
        base.UiInit();

        m_transform = this.transform;
        m_toggles = new Transform[(int)COMBINATION_REWARD_TYPE.MAX];
        for (int i = 0; i < m_toggles.Length; i++)
        {
            // Finds Menu/Toggle_0 through Menu/Toggle_6 so that each array index matches an enum
            // value.
            m_toggles[i] = m_transform.FindChild(Util.CombineString("Menu/Toggle_", i.ToString()));
        }

        m_slots = new List<CombinationDataSlot>();
        m_scroll = m_transform.FindChild("ScrollView").GetComponent<UIScrollView>();
        m_grid = m_transform.FindChild("ScrollView/Grid").GetComponent<UIGrid>();
    }


    protected override void Draw()
    {
        // For example, a request sent at 100 s and a Draw at 170 s gives 70 > 60, so a new request
        // is sent; a Draw at 150 s reuses the cached list.
        if (m_coolTimeList == null || m_lastSendPacketTime.Equals(0f) ||
            Time.realtimeSinceStartup - m_lastSendPacketTime > SEND_PACKET_TERM)
        {
            // 갱신 한지 오래됐으면 패킷 보내자
            RequestCombinationCoolTimeList();
        }
        else
        {
            // Forced so that the slots redraw even though the type has not changed.
            UpdateSlots(m_curType, true);
        }
    }

    void UpdateSlots(COMBINATION_REWARD_TYPE type, bool updateForced = false)
    {
        // Clicking the tab that is already selected does nothing unless a redraw is forced.
        if (type.Equals(m_curType) && updateForced.Equals(false))
        {
            return;
        }

        m_curType = type;
        // The selected toggle shows its Sprite child and a black label; every other toggle hides
        // the Sprite and uses a white label.
        for (int i = 0; i < m_toggles.Length; i++)
        {
            if (i.Equals((int)type))
            {
                m_toggles[i].FindChild("Sprite").gameObject.SetActive(true);
                m_toggles[i].FindChild("Label").GetComponent<UILabel>().color = Color.black;
            }
            else
            {
                m_toggles[i].FindChild("Sprite").gameObject.SetActive(false);
                m_toggles[i].FindChild("Label").GetComponent<UILabel>().color = Color.white;
            }
        }

        List<CombinationTableData> datas = GetDataList(type);

        for (int i = 0; i < m_slots.Count; i++)
        {
            // Hides the whole pool first; only slots given a row below are turned back on.
            m_slots[i].SetActive(false);
        }

        for (int i = 0; i < datas.Count; i++)
        {
            int remainTime = 0;
            // Linear lookup by tableIndex; remainTime stays 0 when the list is null or has no
            // entry for the row.
            for (int j = 0; m_coolTimeList != null && j < m_coolTimeList.Count; j++)
            {
                if (m_coolTimeList[j].index.Equals(datas[i].tableIndex))
                {
                    remainTime = m_coolTimeList[j].remain_time;
                    break;
                }
            }

            // Reuses the existing slot at this index, and creates a new one only when the pool is
            // too short.
            if (m_slots.Count > i)
            {
                m_slots[i].SetData(datas[i], remainTime);
                m_slots[i].SetActive(true);
            }
            else
            {
                // New slots are loaded from the resource path, attached through Init(m_grid) and
                // added to the pool so later calls reuse them.
                GameObject slotObj = ResourcesLoader.InstantiateAndReAssignShader("UI/Combination/CombinationSlot");
                CombinationDataSlot slot = slotObj.GetComponent<CombinationDataSlot>();
                slot.Init(m_grid);
                slot.SetData(datas[i], remainTime);
                slot.SetActive(true);
                m_slots.Add(slot);
            }
        }
        // Lays out the grid again after slots have been turned on or off, then resets the scroll
        // to the start.
        m_grid.Reposition();
        m_scroll.ResetPosition();
    }

    /// <summary>
    /// ALL takes every row. The four character tabs need the Character category, the Normal type
    /// and a matching subtype. SUMMON needs Gacha or ChoiceItem plus the Gacha_Character subtype,
    /// with any type. AWAKEN needs Character and AwakenChange, with no subtype check. The result is
    /// sorted by order.
    /// </summary>
    List<CombinationTableData> GetDataList(COMBINATION_REWARD_TYPE type)
    {
        List<CombinationTableData> ret = new List<CombinationTableData>();
        var enm = Singleton<WorldData>.Instance.m_tableLoader.CombinationDic.GetEnumerator();
        while (enm.MoveNext())
        {
            if (type.Equals(COMBINATION_REWARD_TYPE.ALL))
            {
                ret.Add(enm.Current.Value);
            }
            else if (type.Equals(COMBINATION_REWARD_TYPE.SPECIAL_CHARACTER))
            {


                if (enm.Current.Value.rewardCategory.Equals(ITEM_CATEGORY.Character))
                {
                    if (enm.Current.Value.combinationType.Equals(COMBINATION_TYPE.Normal))
                    {
                        // A row is added once for each matching entry in its subtype array.
                        for (int i = 0; i < enm.Current.Value.combinationSubType.Length; i++)
                        {
                            if (enm.Current.Value.combinationSubType[i] == COMBINATION_SUBTYPE.Special_Character)
                            {
                                ret.Add(enm.Current.Value);
                            }
                        }                        
                    }
                }
            }
            else if (type.Equals(COMBINATION_REWARD_TYPE.OFFENCE_CHARACTER))
            {
                if (enm.Current.Value.rewardCategory.Equals(ITEM_CATEGORY.Character))
                {
                    if (enm.Current.Value.combinationType.Equals(COMBINATION_TYPE.Normal))
                    {
                        for (int i = 0; i < enm.Current.Value.combinationSubType.Length; i++)
                        {
                            if (enm.Current.Value.combinationSubType[i] == COMBINATION_SUBTYPE.Offence_Character)
                            {
                                ret.Add(enm.Current.Value);
                            }
                        }
                    }
                }
            }
            else if (type.Equals(COMBINATION_REWARD_TYPE.DEFENCE_CHARACTER))
            {
                if (enm.Current.Value.rewardCategory.Equals(ITEM_CATEGORY.Character))
                {
                    if (enm.Current.Value.combinationType.Equals(COMBINATION_TYPE.Normal))
                    {
                        for (int i = 0; i < enm.Current.Value.combinationSubType.Length; i++)
                        {
                            if (enm.Current.Value.combinationSubType[i] == COMBINATION_SUBTYPE.Defence_Character)
                            {
                                ret.Add(enm.Current.Value);
                            }
                        }
                    }
                }
            }
            else if (type.Equals(COMBINATION_REWARD_TYPE.HEALTH_CHARACTER))
            {
                if (enm.Current.Value.rewardCategory.Equals(ITEM_CATEGORY.Character))
                {
                    if (enm.Current.Value.combinationType.Equals(COMBINATION_TYPE.Normal))
                    {
                        for (int i = 0; i < enm.Current.Value.combinationSubType.Length; i++)
                        {
                            if (enm.Current.Value.combinationSubType[i] == COMBINATION_SUBTYPE.Health_Character)
                            {
                                ret.Add(enm.Current.Value);
                            }
                        }
                    }
                }
            }
            else if (type.Equals(COMBINATION_REWARD_TYPE.SUMMON))
            {
                if (enm.Current.Value.rewardCategory.Equals(ITEM_CATEGORY.Gacha)
                    || enm.Current.Value.rewardCategory.Equals(ITEM_CATEGORY.ChoiceItem))
                {
                    for (int i = 0; i < enm.Current.Value.combinationSubType.Length; i++)
                    {
                        if (enm.Current.Value.combinationSubType[i] == COMBINATION_SUBTYPE.Gacha_Character)
                        {
                            ret.Add(enm.Current.Value);
                        }
                    }
                }
            }
            else if (type.Equals(COMBINATION_REWARD_TYPE.AWAKEN))
            {
                if (enm.Current.Value.rewardCategory.Equals(ITEM_CATEGORY.Character))
                {
                    if (enm.Current.Value.combinationType.Equals(COMBINATION_TYPE.AwakenChange))
                    {
                        ret.Add(enm.Current.Value);
                    }
                }
            }
        }

        ret.Sort((CombinationTableData d1, CombinationTableData d2) =>
        {
            // Ascending by the order column, so a lower order value is shown higher in the grid.
            return d1.order.CompareTo(d2.order);
        });

        return ret;
    }

    void OnClickToggle(GameObject toggle)
    {
        // Reads only the last character of the toggle's name, for example Toggle_3 gives 3, which
        // is DEFENCE_CHARACTER; this works for indexes 0 to 6.
        int index = Convert.ToInt32(toggle.name.Substring(toggle.name.Length - 1));
        UpdateSlots((COMBINATION_REWARD_TYPE)index, false);
    }

    public void CloseWindow()
    {
        LobbyUIManager.Instance.CloseWindow();
    }

    void RequestCombinationCoolTimeList()
    {
        // The time is stamped when the request is sent, so a slow or failed reply still delays the
        // next request by SEND_PACKET_TERM.
        m_lastSendPacketTime = Time.realtimeSinceStartup;
        noblesse.Request do_Request = new noblesse.Request();
        do_Request.command = noblesse.Request.Command.COMBINATION_LIST;
        // The same handler is passed for both callbacks, so the slots redraw whatever the result
        // is.
        Singleton<NetWork.NetworkManager>.Instance.Send(do_Request, OnReceiveCombinationCoolTimeList, OnReceiveCombinationCoolTimeList, false);
    }

    void OnReceiveCombinationCoolTimeList(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            // The list is replaced only on success; otherwise the previous list or null is kept.
            m_coolTimeList = res.combination_list.combi_list;
        }

        // Forced redraw of the current tab, so the new cool times appear without switching tabs.
        UpdateSlots(m_curType, true);
    }

    // 도움말 보기
    void ShowHelpUI()
    {
        Util.CafeLinkHelp((int)NobDefine.CAFE_LINK_TAP_MENU.GAME_INFO, (int)NobDefine.CAFE_LINK_GAME_INFO_TAP_MENU.CHAR_COMBINATION);
    }

    // 리스트 새로고침을 위해 쿨타임 갱신
    public void SetRefreshCoolTime()
    {
        // Zero satisfies the first check in Draw, so the next Draw requests the list again.
        m_lastSendPacketTime = 0;
    }
}
