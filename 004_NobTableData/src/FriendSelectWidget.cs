/*
 * Presents a scrollable list of friends, plus an optional stage dummy, from which one helper
 * character is picked for the next dungeon. Init wires the existing row renderers and creates a
 * preview slot. Draw clears any selection, builds and sorts the candidates, grows the row pool
 * through AddItems when needed and binds each row. Every slot click from a row comes back through
 * OnClickItemRendererSlot, which moves the highlight covers and writes the chosen friend uid and
 * character into shared player data. When a continue with a friend is in progress, Draw ends by
 * picking automatically through SelectFriendAuto.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FriendSelectWidget : MonoBehaviour
{

    Transform m_transform;

    UIScrollView m_scrollView;
    UIGrid m_grid;

    /// <summary>
    /// Preview slot holding the currently chosen helper; its character data is what
    /// OnClickItemRendererSlot stores as the dungeon friend.
    /// </summary>
    SlotData m_NowCharSlot;

    /// <summary>
    /// Last clicked slot; clicking the same slot again deselects it.
    /// </summary>
    SlotData m_selectedSlot;

    Transform m_spSlotCover;
    UISprite m_spItemCover;

    /// <summary>
    /// Pool of row renderers; rows beyond the current list length are deactivated rather than
    /// destroyed.
    /// </summary>
    List<FriendSelectItemRenderer> m_items;

    public void Init()
    {
        m_transform = transform;

        m_spSlotCover = m_transform.FindChild("SlotCover");
        m_spItemCover = m_transform.FindChild("ItemCover").GetComponent<UISprite>();

        m_scrollView = m_transform.GetComponent<UIScrollView>();
        m_grid = m_transform.FindChild("Grid").GetComponent<UIGrid>();

        m_items = new List<FriendSelectItemRenderer>(m_grid.transform.GetComponentsInChildren<FriendSelectItemRenderer>());
        m_items.ForEach(item =>
        {
            item.Init(OnClickItemRendererSlot);
        });
        
        GameObject prefab = ResourcesLoader.Load("UI/Common/Slot") as GameObject;
        var obj = Instantiate(prefab) as GameObject;
        obj.transform.position = transform.FindChild("Pos").position;
        obj.transform.parent = transform.parent;
        // Placed at zero scale under the widget's parent, so the preview slot does not show on
        // screen while it holds the chosen character data.
        obj.transform.localScale = Vector3.zero;

        m_NowCharSlot = obj.transform.GetComponent<SlotData>();
        m_NowCharSlot.Init(true, null, "empty", false);
        m_NowCharSlot.SetActive(true);
        m_NowCharSlot.SetCharData(null, false, false, false, false);
    }

    void AddItems(int count)
    {
        // Clones the first row, so at least one renderer must already exist under the grid;
        // nothing is added when count does not exceed the pool size.
        FriendSelectItemRenderer org = m_items[0];
        Transform trOrg = org.transform;

        for (int i = m_items.Count; i < count; i++)
        {
            Transform newOne = Instantiate(trOrg);
            FriendSelectItemRenderer newIR = newOne.GetComponent <FriendSelectItemRenderer>();
            m_items.Add(newIR);

            newOne.parent = m_grid.transform;
            newOne.localScale = Vector3.one;

            newIR.Init(OnClickItemRendererSlot);
        }
        m_grid.Reposition();
        m_scrollView.ResetPosition();
    }

    public void Draw()
    {
        // Passing null clears the previous selection, storing uid 0 and an empty helper before the
        // list is rebuilt.
        OnClickItemRendererSlot(null);

        var friendss = WorldData.Instance.m_playerData.m_FriendData.GetList();
        var list = new List<FriendInfo>();

        foreach (var item in friendss)
        {
            // Only friends in the Good state become candidates.
            if (item.state.Equals((int)NobDefine.FriendState.Good))
                list.Add(item);
        }

        var mapInfo = WorldData.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo;

        // A dummy helper is added only when the current map's recent info has a nonzero
        // dummyLevel.
        if (mapInfo != null && !mapInfo.dummyLevel.Equals(0))
        {
            FriendInfo dummyFriend = new FriendInfo();
            dummyFriend.friend_uid = -1;
            dummyFriend.last_login = 0;
            dummyFriend.lv = 1;
            dummyFriend.state = (int)NobDefine.FriendState.Good;
            dummyFriend.is_dummyChar = true;
			long ticks = BetterPlayerPrefs.GetLong(PlayerPrefsDefine.prefixUseEventChar + 1);
			var time = new DateTime(ticks);
			// Summoning is allowed when no timestamp was stored (ticks 0) or when the stored
			// moment's day of year differs from today's, so a value saved earlier today blocks it.
			dummyFriend.summon_flag = ticks.Equals(0) ? true : !time.DayOfYear.Equals(DateTime.Now.DayOfYear);
            dummyFriend.hero_info = new List<noblesse.Common.ItemInfo>();

            foreach (var item in mapInfo.dummyList)
            {
                var info = new noblesse.Common.ItemInfo();
                info.is_character = true;
                info.item_uid = -1;
                info.item_id = item;
                info.level = mapInfo.dummyLevel;

                dummyFriend.hero_info.Add(info);
            }

            // The leader is the first dummy hero, so dummyList must hold at least one id.
            dummyFriend.leader_info = dummyFriend.hero_info[0];
            dummyFriend.nick_name = LanguageManager.GetText("00187");

            list.Add(dummyFriend);
        }

        // The pool is grown to the full candidate count before binding, so every entry gets a row.
        AddItems(list.Count);
        // Order: summon_flag true first, then the dummy before real friends, then the higher best
        // hero level, then the higher best grade, and finally nick_name ascending; each of the
        // first four comparisons swaps f1 and f2 so that true and larger values come first.
        list.Sort((f1, f2) =>
        {
            if (f1.summon_flag.Equals(f2.summon_flag))
            {
                if (f1.is_dummyChar.Equals(f2.is_dummyChar))
                {
                    // Best level and grade are computed lazily and cached on the FriendInfo, with
                    // 0 meaning not yet computed: heroes at levels 30, 55 and 40 give CharMaxLevel
                    // 55.
                    if (f1.CharMaxLevel.Equals(0))
                    {
                        foreach (var item in f1.hero_info)
                        {
                            f1.CharMaxLevel = Mathf.Max(f1.CharMaxLevel, item.level);
                        }
                    }

                    if (f2.CharMaxLevel.Equals(0))
                    {
                        foreach (var item in f2.hero_info)
                        {
                            f2.CharMaxLevel = Mathf.Max(f2.CharMaxLevel, item.level);
                        }
                    }

                    if (f1.CharMaxLevel.Equals(f2.CharMaxLevel))
                    {
                        if (f1.CharMaxGrade.Equals(0))
                        {
                            foreach (var item in f1.hero_info)
                            {
                                // Heroes with no table row are ignored when taking the best grade.
                                var chartable = WorldData.Instance.m_tableLoader.GetCharData(item.item_id);
                                if (chartable != null)
                                    f1.CharMaxGrade = Mathf.Max(f1.CharMaxGrade, chartable.value);
                            }
                        }

                        if (f2.CharMaxGrade.Equals(0))
                        {
                            foreach (var item in f2.hero_info)
                            {
                                var chartable = WorldData.Instance.m_tableLoader.GetCharData(item.item_id);
                                if (chartable != null)
                                    f2.CharMaxGrade = Mathf.Max(f2.CharMaxGrade, chartable.value);
                            }
                        }

                        if (f1.CharMaxGrade.Equals(f2.CharMaxGrade))
                        {
                            return f1.nick_name.CompareTo(f2.nick_name);
                        }
                        else
                        {
                            return f2.CharMaxGrade.CompareTo(f1.CharMaxGrade);
                        }
                    }
                    else
                    {
                        return f2.CharMaxLevel.CompareTo(f1.CharMaxLevel);
                    }
                }
                else
                {
                    return f2.is_dummyChar.CompareTo(f1.is_dummyChar);
                }
            }
            else
            {
                return f2.summon_flag.CompareTo(f1.summon_flag);
            }
        });

        for (int i = 0; i < list.Count; i++)
        {
            m_items[i].gameObject.SetActive(true);
            m_items[i].SetData(list[i]);
        }

        for (int i = list.Count; i < m_items.Count; i++)
        {
            m_items[i].gameObject.SetActive(false);
        }

        m_grid.Reposition();
        // Scrolls back to the start of the list after the rows are repositioned.
        m_scrollView.SetDragAmount(0, 0, false);

        if (ContinueManager.Instance.IsContinue && ContinueManager.Instance.UseFriend)
        {
            SelectFriendAuto();
        }
    }

    public void OnClickItemRendererSlot(SlotData slot)
    {
        // Stays 0 when the click ends with nothing selected.
        int uid = 0;
        
        // 해당슬롯이없으면 혹은 선택해제했으면.
        if (slot == null || slot.Equals(m_selectedSlot))
        {
            // Reached for null or a repeat click on the selected slot: the covers are hidden and
            // the preview emptied.
            m_selectedSlot = null;
            m_spItemCover.gameObject.SetActive(false);
            m_spSlotCover.gameObject.SetActive(false);
            m_NowCharSlot.SetCharData(null, false, false, false, false);
        }
        else
        {
            m_selectedSlot = slot;
            // The slot cover is reparented onto the clicked slot and the item cover onto its row,
            // so both move with the row while the list scrolls.
            m_spSlotCover.transform.parent = slot.transform;
            m_spSlotCover.transform.localPosition = Vector3.zero;
            m_spSlotCover.transform.localScale = Vector3.one;

            m_spItemCover.transform.parent = slot.transform.parent;
            m_spItemCover.transform.localPosition = Vector3.zero;

            m_spSlotCover.gameObject.SetActive(true);
            
            m_NowCharSlot.SetCharData(m_selectedSlot.GetCharData(), false, false, false, false);

            // The row renderer is found as the slot's direct parent, which holds for slots that
            // the row's Init created.
            uid = slot.transform.parent.GetComponent<FriendSelectItemRenderer>().uid;
        }

        // These two fields are how the choice leaves the widget, written on both select and
        // deselect.
        WorldData.Instance.m_playerData.DungeonFriendUID = uid;
        WorldData.Instance.m_playerData.DungeonFriend = m_NowCharSlot.GetCharData();
    }

    void SelectFriendAuto()
    {
        // Rows are checked in display order, so the pick is the first hero of the highest-sorted
        // real friend with summon_flag true.
        for (int i = 0; i < m_items.Count; i++)
        {
            SlotData data = m_items[i].GetAutoSelectSlot();
            if (null != data)
            {
                OnClickItemRendererSlot(data);
                break;
            }
        }
    }
}
