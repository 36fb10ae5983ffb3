/*
 * Runs a pooled, scrollable grid of inventory slots for either the item or the sub-item inventory,
 * with filtering, sorting, selection, slot emphasis and paid slot extension. Slot objects are
 * created on demand and then moved between m_UnusedSlotQueue and m_useSlotDic, which is keyed by
 * item dataIndex; this class never destroys them. A refresh goes through UpdateItemSlot: for the
 * item inventory it reloads m_ItemDatas from player data, then SlotSetting binds data to slots,
 * DataCleaning shows or hides them by the character window's Select_Type, and SlotSorting reorders
 * the grid children and resets scrolling. Slot and button clicks arrive by method name, update the
 * selection and are re-sent as "click" events carrying an EventType key.
 */
using noblesse;
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using UnionAssets.FLE;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Listeners receive "click" events whose ExEventData key is an EventType, and
/// "LIST_FILTER_CHANGED" events carrying the current ActionType.
/// </summary>
public class ItemScrollView : EventDispatcher
{
    /// <summary>
    /// Used as the key of the ExEventData sent with each "click" dispatch, so a listener can tell a
    /// slot click from an info show or close request.
    /// </summary>
    public enum EventType
    {
        none = 0,
        OnClickItemSlot,
        ShowBloodStoneInfo,
        CloseBloodStoneInfo,
        max
    }
    /// <summary>
    /// Slots currently bound to an item, keyed by the item's dataIndex, so one dataIndex maps to at
    /// most one slot. Hidden slots stay in here and still count toward the count label.
    /// </summary>
    private Dictionary<int, SlotData> m_useSlotDic = new Dictionary<int, SlotData>();
    /// <summary>
    /// Pool of slots bound to no item. SlotSetting and AddSlotData dequeue from it, so it must be
    /// topped up with CreateItemSlot first whenever it may be empty.
    /// </summary>
    private Queue<SlotData> m_UnusedSlotQueue = new Queue<SlotData>();
    /// <summary>
    /// Selected slots in selection order. AddSelectedSlot keeps it to a single entry when
    /// IsMultySelected is false.
    /// </summary>
    private List<SlotData> m_selectedSlotList = new List<SlotData>();

    /// <summary>
    /// Source list for SlotSetting. For the item inventory UpdateItemSlot replaces it from player
    /// data; for any other type it must be supplied through SetItemDataList.
    /// </summary>
    private List<ItemData> m_ItemDatas = new List<ItemData>();

    public UIScrollView ScrollView;

    private UIGrid m_itemGrid;
    private UIPopupList m_itemKindPopupList;
    private NoblessButton m_btnItemReverse;
    private UILabel m_itemCountLabel;
    private NoblessButton m_itemExtendButton;
    private UILabel m_lbTitle;
    /// <summary>
    /// Holds the popup list index cast to the enum, so the popup items must be in the same order as
    /// ItemFilterType.
    /// </summary>
    private NobDefine.ItemFilterType m_FilterType;
    private bool m_FilterIsReverse;
    public NobDefine.INVENTORY_TYPE invenType;
    /// <summary>
    /// Decides single or multi selection through IsMultySelected and whether SetStoneMethod binds
    /// the info and close callbacks.
    /// </summary>
    public NobDefine.ItemActionType ActionType;
    /// <summary>
    /// Character table index that SlotSorting uses to pull that character's sub-items to the front
    /// and mark them.
    /// </summary>
    public int TargetCharIndex;

    private SlotData m_LastSelectedSlot;

    /// <summary>
    /// Emphasis markers split into those parented to a slot and shown, and a pool of hidden ones. A
    /// pooled marker can still be a child of a slot, which SlotSorting checks for.
    /// </summary>
    List<GameObject> m_UsedSlotEmphasis = new List<GameObject>();
    Queue<GameObject> m_UnusedSlotEmphasis = new Queue<GameObject>();

    /// <summary>
    /// Takes a marker from the pool, or instantiates one named "SlotEmphasis" when the pool is
    /// empty, records it as used and shows it. The caller has to parent it; SlotSorting later finds
    /// it by that child name.
    /// </summary>
    GameObject GetSlotEmphasis()
    {
        if (m_UnusedSlotEmphasis.Count == 0)
        {
            GameObject go = ResourcesLoader.InstantiateAndReAssignShader("UI/Common/SlotEmphasis");
            go.name = "SlotEmphasis";
            m_UnusedSlotEmphasis.Enqueue(go);
        }
        var newGo = m_UnusedSlotEmphasis.Dequeue();
        m_UsedSlotEmphasis.Add(newGo);
        newGo.SetActive(true);
        return newGo;
    }

    /// <summary>
    /// Hides a marker and returns it to the pool without unparenting it. SlotSorting calls this
    /// only after checking that the marker is in the used list, so the queue does not get the same
    /// object twice.
    /// </summary>
    void RemoveSlotEmphasis(GameObject go)
    {
        go.SetActive(false);
        m_UsedSlotEmphasis.Remove(go);
        m_UnusedSlotEmphasis.Enqueue(go);
    }
    /// <summary>
    /// Returns every used marker to the pool and hides it, leaving each one parented to its slot.
    /// SlotSorting reclaims such leftovers by name instead of creating new ones.
    /// </summary>
    void ClearSlotEmphasis() 
    {
        for (int i = 0; i < m_UsedSlotEmphasis.Count; i++) 
        {
            var go = m_UsedSlotEmphasis[i];
            m_UnusedSlotEmphasis.Enqueue(go);
            go.SetActive(false);
        }
        m_UsedSlotEmphasis.Clear();
    }

    /// <summary>
    /// Multi-selection holds for STRENGTHEN and SELL, and for EVOLUTION only in the sub-item
    /// inventory. INVEN, MIX and any other action are single-selection.
    /// </summary>
    public bool IsMultySelected
    {
        get
        {
            switch (ActionType)
            {
                case NobDefine.ItemActionType.INVEN:
                case NobDefine.ItemActionType.MIX:
                    return false;
                case NobDefine.ItemActionType.EVOLUTION:
                    return invenType == NobDefine.INVENTORY_TYPE.SubItem;
                case NobDefine.ItemActionType.STRENGTHEN:
                case NobDefine.ItemActionType.SELL:
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Casts the Character window looked up on the lobby UI manager; the cast throws if that window
    /// is of another type.
    /// </summary>
    public EventLobbyCharacter ParentInstance
    {
        get { return (EventLobbyCharacter)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.Character); }
    }

    /// <summary>
    /// Finds all child widgets by fixed paths; apart from ScrollBar, a missing path makes the
    /// chained GetComponent throw. It resets the action to INVEN and the filter to GRADE, and it
    /// ends hidden through SetActive(false), which also clears any selection.
    /// </summary>
    public void Init(NobDefine.INVENTORY_TYPE in_type)
    {
        invenType = in_type;
        ActionType = NobDefine.ItemActionType.INVEN;
        m_FilterType = NobDefine.ItemFilterType.GRADE;

        ScrollView = transform.FindChild("ScrollView").GetComponent<UIScrollView>();
        Transform scrollBarT = transform.FindChild("ScrollBar");
        if (scrollBarT != null)
        {
            ScrollView.verticalScrollBar = scrollBarT.GetComponent<UIScrollBar>();
        }
        

        m_itemGrid = ScrollView.transform.FindChild("Grid").GetComponent<UIGrid>();
        m_itemKindPopupList = transform.FindChild("Panel/underButton/Button_Filter").GetComponent<UIPopupList>();
        m_itemKindPopupList.highlightSprite = "border";
        // Shows the popup item at the GRADE index as the starting filter label, which again relies
        // on popup order matching ItemFilterType.
        m_itemKindPopupList.transform.FindChild("ListLabel").GetComponent<UILabel>().text = m_itemKindPopupList.items[(int)m_FilterType];

        m_btnItemReverse = transform.FindChild("Panel/underButton/Btn_Reverse").GetComponent<NoblessButton>();
        // Button callbacks are bound by method name on this GameObject, which is how the private
        // OnChangeItemReverse and RequestItemSlotExtend get called.
        m_btnItemReverse.setMethod(gameObject, "OnChangeItemReverse", string.Empty, string.Empty);
        m_btnItemReverse.transform.FindChild("Label").GetComponent<UILabel>().text = m_FilterIsReverse ? LanguageManager.GetText("UiText_19") : LanguageManager.GetText("UiText_20");

        m_itemCountLabel = transform.FindChild("Panel/underButton/value").GetComponent<UILabel>();
        m_itemExtendButton = transform.FindChild("Panel/underButton/Button_Extend").GetComponent<NoblessButton>();

        m_itemExtendButton.setMethod(gameObject, "RequestItemSlotExtend", string.Empty, string.Empty);

        m_lbTitle = transform.FindChild("Panel/DefaultWidget/Title").GetComponent<UILabel>();

        switch (invenType)
        {
            case NobDefine.INVENTORY_TYPE.Item:
                m_lbTitle.text = LanguageManager.GetText("UiText_5423");
                break;
            case NobDefine.INVENTORY_TYPE.SubItem:
                m_lbTitle.text = LanguageManager.GetText("soulweapon_06");
                break;
            default:
                Debuger.Log("undefined type ; " + invenType);
                break;
        }

        SetActive(false); 
    }

    /// <summary>
    /// Unity calls this when the object is deactivated. It drops the selection list, pools all
    /// emphasis markers and forgets the last selected slot, so nothing stays marked across
    /// openings.
    /// </summary>
    private void OnDisable()
    {
        m_selectedSlotList.Clear();
        ClearSlotEmphasis();
        LastSelectedSlot = null;
    }

    /// <summary>
    /// Tops up the slot pool toward slotCount. The loop starts at (used - 1) + (unused - 1), with
    /// each term clamped at 0. For example, with 5 used, 2 unused and slotCount 10, it starts at 4
    /// + 1 = 5 and creates 5 slots, for 12 in total. With both at 0 it creates exactly slotCount
    /// slots.
    /// </summary>
    private void CreateItemSlot(int slotCount)
    {
        int UsedSlot = Mathf.Max(m_useSlotDic.Count - 1, 0);
        int Unused = Mathf.Max(m_UnusedSlotQueue.Count - 1, 0);
        for (int i = Unused + UsedSlot; i < slotCount; i++)
        {
            GameObject obj = ResourcesLoader.InstantiateAndReAssignShader("UI/Common/Slot");
            obj.SetActive(false);
            obj.AddComponent<UIDragScrollView>();
            obj.transform.parent = m_itemGrid.transform;
            // Spaces the new slot 114 units per index along x, with i being the loop index; the
            // Reposition call below lays the grid out again.
            obj.transform.localPosition = new Vector3(i * 100 + (i * 14), 0, 0);
            obj.transform.localScale = Vector3.one;

            SlotData slotData = obj.GetComponent<SlotData>();
            // Every slot reports clicks to OnClickItemSlot on this object by name.
            slotData.Init(true, this.gameObject, "OnClickItemSlot", false);

            LayerManager.ChangeLayers(slotData.gameObject, "HighUI");
            m_UnusedSlotQueue.Enqueue(slotData);
            obj.name = obj.transform.GetSiblingIndex().ToString();
        }
        
        m_itemGrid.Reposition();        
        ScrollView.disableDragIfFits = true;
    }

    /// <summary>
    /// Showing rebuilds the slots only when m_ItemDatas is empty; otherwise the grid is shown as it
    /// was left. Hiding first unchecks and clears the selection.
    /// </summary>
    public void SetActive(bool b)
    {
        Debuger.Log("SetActive : " + b);
        if (b == true)
        {
            if (m_ItemDatas.Count == 0)
            {
                UpdateItemSlot();
            }
        }
        else
        {
            RemoveSelectedSlotAll();
        }

        gameObject.SetActive(b);
    }

    /// <summary>
    /// Flips the reverse flag, relabels the button and re-sorts through the same path as a filter
    /// change.
    /// </summary>
    private void OnChangeItemReverse()
    {
        m_FilterIsReverse = !m_FilterIsReverse;
        m_btnItemReverse.transform.FindChild("Label").GetComponent<UILabel>().text = m_FilterIsReverse ? LanguageManager.GetText("UiText_19") : LanguageManager.GetText("UiText_20");
        OnChangeItemFilter();
    }

    /// <summary>
    /// Reads the filter from the popup's current value. If the value is not among the items,
    /// IndexOf gives -1, and that enum value falls to the default branch of SlotSorting, which
    /// sorts by grade.
    /// </summary>
    public void OnChangeItemFilter()
    {
        Debuger.Log("OnChangeItemFilter");
        Singleton<WorldData>.Instance.m_playerData.SetItemNewFlag(invenType);

        m_FilterType = (NobDefine.ItemFilterType) m_itemKindPopupList.items.IndexOf(m_itemKindPopupList.value);

        SlotSorting();
        UpdateCountLabel();

        dispatchEvent("LIST_FILTER_CHANGED", ActionType);
    }

    /// <summary>
    /// Reconciles slots with m_ItemDatas. A dataIndex that already has a slot keeps it, and any
    /// other dataIndex takes one from the pool. After that, slots whose item left the list or no
    /// longer exists in player data go back to the pool, and every pooled slot is hidden.
    /// </summary>
    void SlotSetting()
    {
        Debuger.Log("DataSetting");
        var playerData = Singleton<WorldData>.Instance.m_playerData;
        CreateItemSlot(m_ItemDatas.Count);
        var itemDataIndexList = new List<int>();
        for (int i = 0; i < m_ItemDatas.Count; i++)
        {
            var itemData = m_ItemDatas[i];
            if (invenType == NobDefine.INVENTORY_TYPE.Item)
            {
                //아이템은 다른데서 사용된 부분이 갱신되지 않으므로
                //가져올 때 새로 데이터를 가져옴
                itemData = Singleton<WorldData>.Instance.m_playerData.GetItemByDataIndex(invenType, itemData.dataIndex);
                m_ItemDatas[i] = itemData;
            }
            if (m_useSlotDic.ContainsKey(itemData.dataIndex))
            {
                if (invenType == NobDefine.INVENTORY_TYPE.Item)
                {
                    // Only the item inventory refreshes the data of an already-bound slot; a
                    // sub-item slot that is already bound keeps the data it was given.
                    m_useSlotDic[itemData.dataIndex].SetItemData(itemData, false, false, true);
                }
            }
            else 
            {
                // Dequeue throws if the queue is empty. Stale used slots are only returned to the
                // pool after this loop, so the pool is topped up here when it runs dry.
                if (m_UnusedSlotQueue.Count == 0)
                {
                    // Adding one to the used count forces at least one new slot. For example, with
                    // 3 used and 0 unused, the loop starts at 2 and runs to 4, creating 2 slots.
                    CreateItemSlot(m_useSlotDic.Count + 1);
                }
                var slotData = m_UnusedSlotQueue.Dequeue();
                slotData.SetItemData(itemData, false, itemData.isNew, true);
                m_useSlotDic.Add(itemData.dataIndex, slotData);
            }
            // Records every dataIndex kept in this pass; the cleanup loop below returns any slot
            // whose key is not in this list.
            itemDataIndexList.Add(itemData.dataIndex);
        }

        // Iterates over a copy because removing from m_useSlotDic while enumerating it would throw
        // InvalidOperationException.
        Dictionary<int, SlotData> tempDictionary = new Dictionary<int, SlotData>(m_useSlotDic);//에디터 상에서 새로 세팅되지 않으면 디스에이블이 안되므로, 밖에서 갱신
        foreach (var pair in tempDictionary)
        {
            int id = pair.Key;
            
            if (itemDataIndexList.Contains(id) == false)
            {
                m_UnusedSlotQueue.Enqueue(pair.Value);
                m_useSlotDic.Remove(id);
            }
            else if (playerData.GetItemByDataIndex(invenType, id) == null)
            {
                m_UnusedSlotQueue.Enqueue(pair.Value);
                m_useSlotDic.Remove(id);
            }
            else
            {
                // Clears the check mark on every kept slot; m_selectedSlotList itself is left
                // unchanged.
                pair.Value.SetCheck(false);
            }
        }

        foreach (var pair in m_UnusedSlotQueue)
        {
            pair.SetActive(false);
        }
    }

    /// <summary>
    /// Shows or hides bound slots according to the character window's current Select_Type. A hidden
    /// slot stays bound and counted, and SlotSorting orders it apart from the visible ones through
    /// activeInHierarchy.
    /// </summary>
    void DataCleaning()
    {
        Debuger.Log("DataCleaning");
        if (m_useSlotDic.Count == 0)
            return;

        var dicEnum = m_useSlotDic.GetEnumerator();

        switch (EventLobbyCharacter.Instance.Select_Type)
        {
            case NobDefine.CharInven_Type.BloodStone_Enchant:
                var enchantItemData = ((EventLobbyCharacter)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.Character)).m_trStoneEnchant.EnchantItemData;
                // When no item is being enchanted, the excluded index stays 0.
                int ExceptItemDataIndex = 0;
                if (enchantItemData != null)
                {
                    ExceptItemDataIndex = enchantItemData.dataIndex;
                }
                
                // Enchant hides empty slots, locked items and the item that is itself being
                // enchanted.
                while (dicEnum.MoveNext())
                {
                    var itemData = dicEnum.Current.Value.GetItemData();
                    
                    if (itemData == null
                        || itemData.isLock
                        || itemData.dataIndex == ExceptItemDataIndex)
                    {
                        dicEnum.Current.Value.SetActive(false);
                    }
                    else
                    {
                        dicEnum.Current.Value.SetActive(true);
                    }
                }
                break;
            case NobDefine.CharInven_Type.BloodStone_Evolution:
                // Evolution shows only items at MAX_ITEM_ENCHANT whose grade is not SS.
                while (dicEnum.MoveNext())
                {
                    var itemData = dicEnum.Current.Value.GetItemData();

                    if (itemData == null
                        || itemData.enchant_lv != NobDefine.Constant.MAX_ITEM_ENCHANT
                        || itemData.tableData.grade == NobDefine.ITEM_GRADE.SS)
                    {
                        dicEnum.Current.Value.SetActive(false);
                    }
                    else
                    {
                        dicEnum.Current.Value.SetActive(true);
                    }
                }
                break;
            case NobDefine.CharInven_Type.BloodStone_Sell:
                // Sell shows only items that are unlocked and not equipped, that is with
                // equipedCharDbIndex 0.
                while(dicEnum.MoveNext())
                {
                    var itemData = dicEnum.Current.Value.GetItemData();

                    if (itemData == null 
                        || itemData.equipedCharDbIndex != 0
                        || itemData.isLock)
                    {
                        dicEnum.Current.Value.SetActive(false);
                    }
                    else
                    {
                        dicEnum.Current.Value.SetActive(true);
                    }
                    
                }
                break;
            case NobDefine.CharInven_Type.BloodStone_Info:
                while (dicEnum.MoveNext())
                {
                    dicEnum.Current.Value.SetActive(true);
                }
                break;
            default:
                Debuger.Log("undefined type : " + EventLobbyCharacter.Instance.Select_Type);
                while (dicEnum.MoveNext())
                {
                    dicEnum.Current.Value.SetActive(true);
                }
                break;
        }
    }

    /// <summary>
    /// Orders bound slots by the current filter and rewrites the grid's child order to match.
    /// Inactive slots sort first because false orders before true. The remaining keys break ties;
    /// under GRADE, for example, two items of equal grade and setIndex with enchant levels 5 and 3
    /// put the level 5 item first. The sort reads GetItemData().tableData, so every bound slot must
    /// hold data.
    /// </summary>
    void SlotSorting()
    {
        Debuger.Log("SlotSorting");
        List<SlotData> sortedSlotList;
        switch (m_FilterType)
        {
            case NobDefine.ItemFilterType.ENCHANT:
                sortedSlotList = m_useSlotDic.Values
                    .OrderBy(x => x.gameObject.activeInHierarchy)
                    .ThenByDescending( x => x.GetItemData().enchant_lv)
                    .ThenByDescending(x => x.GetItemData().tableData.grade)
                    .ThenBy(x => x.GetItemData().tableData.setIndex)
                    .ThenBy(x => x.GetItemData().tableIndex)
                    .ThenByDescending(x => x.GetItemData().dataIndex)
                    .ToList();
                break;
            case NobDefine.ItemFilterType.SETINDEX:
                sortedSlotList = m_useSlotDic.Values
                    .OrderBy(x => x.gameObject.activeInHierarchy)
                    .ThenBy(x => x.GetItemData().tableData.setIndex)
                    .ThenByDescending(x => x.GetItemData().tableData.grade)
                    .ThenByDescending(x => x.GetItemData().enchant_lv)
                    .ThenBy(x => x.GetItemData().tableIndex)
                    .ThenByDescending(x => x.GetItemData().dataIndex)
                    .ToList();
                break;
            case NobDefine.ItemFilterType.PART:
                sortedSlotList = m_useSlotDic.Values
                    .OrderBy(x => x.gameObject.activeInHierarchy)
                    .ThenBy(x => x.GetItemData().tableData.type)
                    .ThenByDescending(x => x.GetItemData().tableData.grade)
                    .ThenBy(x => x.GetItemData().tableData.setIndex)
                    .ThenByDescending(x => x.GetItemData().enchant_lv)
                    .ThenBy(x => x.GetItemData().tableIndex)
                    .ThenByDescending(x => x.GetItemData().dataIndex)
                    .ToList();
                break;
            case NobDefine.ItemFilterType.GRADE:
            default:
                sortedSlotList = m_useSlotDic.Values
                    .OrderBy(x => x.gameObject.activeInHierarchy)
                    .ThenByDescending(x => x.GetItemData().tableData.grade)
                    .ThenBy(x => x.GetItemData().tableData.setIndex)
                    .ThenByDescending(x => x.GetItemData().enchant_lv)
                    .ThenBy(x => x.GetItemData().tableIndex)
                    .ThenByDescending(x => x.GetItemData().dataIndex)
                    .ToList();
                break;
        }
        
        if (m_FilterIsReverse) 
        {
            // Reversal flips the whole order, including the inactive-first key.
            sortedSlotList.Reverse();
        }
        // Moving each slot to the end in sorted order leaves the children in list order, with
        // unbound pooled slots ahead of them.
        for (int i = 0; i < sortedSlotList.Count; i++) 
        {
            sortedSlotList[i].transform.SetAsLastSibling();
        }

        // In the sub-item inventory, slots of the target character's group are sorted by exact
        // character match. An exact match gets an emphasis marker and goes to the very front, and
        // a group member for another character goes right after. Slots of another group lose their
        // marker. If the character is not found the group is 0, and items with no SubItemTableData
        // entry are left where they are.
        if (invenType == NobDefine.INVENTORY_TYPE.SubItem)
        {
            int charGroupIdx = 0;
            var charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(TargetCharIndex);
            if (charData != null)
            {
                charGroupIdx = charData.groupIndex;
            }
            var otherSlots = new List<SlotData>();
            var belongingSlots = new List<SlotData>();
            for (int i = 0; i < sortedSlotList.Count; i++)
            {
                var slot = sortedSlotList[i];
                NobTableData.SubItemTableData table;
                if (Singleton<WorldData>.Instance.m_tableLoader.
                    SubItemTableDataDic.TryGetValue(
                    slot.GetItemData().tableIndex, out table))
                {
                    if (table.UniqueTargetCharGroupIdx == charGroupIdx)
                    {
                        if (table.UniqueTargetCharTableIndex == TargetCharIndex)
                        {
                            // Reuses a marker already parented to this slot. If that marker sits
                            // in the pool after ClearSlotEmphasis, it is pulled out of the queue,
                            // so GetSlotEmphasis cannot hand the same object to a second slot.
                            Transform TF = slot.transform.FindChild("SlotEmphasis");
                            if (TF == null)
                            {
                                TF = GetSlotEmphasis().transform;
                                TF.transform.parent = slot.transform;
                            }
                            else if (!m_UsedSlotEmphasis.Contains(TF.gameObject))
                            {
                                var reused = TF.gameObject;
                                m_UnusedSlotEmphasis = new Queue<GameObject>(m_UnusedSlotEmphasis.Where(g => g != reused));
                                m_UsedSlotEmphasis.Add(reused);
                                reused.SetActive(true);
                            }
                            TF.localPosition = Vector3.zero;
                            TF.localScale = Vector3.one;
                            belongingSlots.Add(slot);
                        }
                        else
                        {
                            otherSlots.Add(slot);
                        }
                    }
                    else
                    {
                        var toRemove = slot.transform.FindChild("SlotEmphasis");
                        if (toRemove != null && m_UsedSlotEmphasis.Contains(toRemove.gameObject))
                        {
                            RemoveSlotEmphasis(toRemove.gameObject);
                        }
                    }
                }
            }
            // Walking backwards while moving each slot to the front keeps the relative order. For
            // example, with sorted order A, B, C, belonging B and other C, this loop gives C, A, B
            // and the next gives B, C, A.
            for (int i = otherSlots.Count - 1; i >= 0; i--)
            {
                otherSlots[i].transform.SetAsFirstSibling();
            }
            for (int i = belongingSlots.Count - 1; i >= 0; i--)
            {
                belongingSlots[i].transform.SetAsFirstSibling();
            }
        }
        UpdateCountLabel();
        // Started on the WorldData singleton so the coroutine can run while this object is
        // inactive. Because ResetScrollPosition has no yield before its work, the reset happens
        // right away.
        Singleton<WorldData>.Instance.StartCoroutine(ResetScrollPosition());        
        SetReposition();
    }

    /// <summary>
    /// Shows bound slots over the capacity, MaxItemCount or MaxSubItemCount by inventory type, for
    /// example "12/50". Hidden slots are counted too.
    /// </summary>
    public void UpdateCountLabel()
    {
        int limitInvCount = Singleton<WorldData>.Instance.m_playerData.MaxItemCount;
        if (invenType == NobDefine.INVENTORY_TYPE.SubItem)
        {
            limitInvCount = Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount;
        }
        m_itemCountLabel.text = 
            Util.CombineString(new string[] { m_useSlotDic.Count.ToString(), "/", limitInvCount.ToString() });
    }

    /// <summary>
    /// The order is required: SlotSetting binds data, DataCleaning reads it to set visibility, and
    /// SlotSorting orders by that visibility. A second reposition is deferred, and b_AutoScroll
    /// scrolls back to the start at once.
    /// </summary>
    public void UpdateItemSlot(bool b_AutoScroll = false)
    {
        Debuger.Log("UpdateItemSlot");
        if (invenType == NobDefine.INVENTORY_TYPE.Item)
        {
            SetItemDataList(new List<ItemData>(Singleton<WorldData>.Instance.m_playerData.GetItemList(invenType).Values));
        }

        SlotSetting();
        DataCleaning();
        SlotSorting();
        Singleton<WorldData>.Instance.StartCoroutine(SetRepositionCorutine());
        if (b_AutoScroll) ScrollView.SetDragAmount(0f, 0f, false);
    }

    /// <summary>
    /// Repositions again after three end-of-frame waits, on top of the immediate SetReposition that
    /// SlotSorting already made.
    /// </summary>
    public IEnumerator SetRepositionCorutine()
    {
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        SetReposition();
    }

    /// <summary>
    /// Zeroes the drag amount, bounds, scroll and vertical scrollbar, then clamps the view to its
    /// bounds; everything runs on the first step.
    /// </summary>
    public IEnumerator ResetScrollPosition()
    {
        ScrollView.SetDragAmount(0f, 0f, false);
        ScrollView.UpdateScrollbars(true);
        ScrollView.ResetPosition();
        ScrollView.InvalidateBounds();
        ScrollView.Scroll(0f);   
        if (ScrollView.verticalScrollBar != null)
        {
            ScrollView.verticalScrollBar.value = 0f;   
        }
        ScrollView.RestrictWithinBounds(true);
        yield break;
    }

    /// <summary>
    /// Asks the grid to lay out again on its next update, then sends a press and release to the
    /// scroll view.
    /// </summary>
    public void SetReposition()
    {
        m_itemGrid.repositionNow = true;
        this.ScrollView.Press(true);
        this.ScrollView.Press(false); //이거 안해주면 콜라이더가 깨져서 클릭 인식이 안됨
    }

    /// <summary>
    /// A null list is logged as an error but still stored. The list is kept by reference, so later
    /// adds, removals and replacements here change the caller's list.
    /// </summary>
    public void SetItemDataList(List<ItemData> data)
    {
        if (data == null)
        {
            Debuger.LogError("null은 받지 않습니다. new 키워드라도 써서 빈값으로 던지세요");    
        }
        m_ItemDatas = data;
    }

    /// <summary>
    /// Does nothing unless the dataIndex is bound. Otherwise the slot goes back to the pool, leaves
    /// the selection and the data list, and is unchecked and hidden. The count is refreshed, but no
    /// re-sort happens.
    /// </summary>
    public void RemoveSlotData(int dataIndex)
    {
        if (m_useSlotDic.ContainsKey(dataIndex))
        {
            SlotData slotData = m_useSlotDic[dataIndex];

            m_UnusedSlotQueue.Enqueue(m_useSlotDic[dataIndex]);
            m_useSlotDic.Remove(dataIndex);
            m_selectedSlotList.Remove(slotData);
            RemoveItemData(slotData.GetItemData());
            slotData.SetCheck(false);
            slotData.SetActive(false);
            UpdateCountLabel();
            SetReposition();
        }
    }

    /// <summary>
    /// Removes the first entry with a matching dataIndex, if any.
    /// </summary>
    void RemoveItemData(ItemData data)
    {
        for (int i = 0; i < m_ItemDatas.Count; i++)
        {
            if (m_ItemDatas[i].dataIndex == data.dataIndex)
            {
                m_ItemDatas.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Inserts or replaces the data, and binds a new, visible, unchecked slot only when that
    /// dataIndex has none yet. An existing slot keeps showing its old data. A new slot keeps
    /// whatever sibling position it had, since no sort runs.
    /// </summary>
    public void AddSlotData(ItemData data)
    {
        //1. 아템리스트에 데이터 추가, 2.슬롯데이터 추가
        AddItemData(data);
        if (!m_useSlotDic.ContainsKey(data.dataIndex))
        {
            // Tops the pool up so the dequeue below has a slot. For example, with 4 bound, 0
            // pooled and 5 items, the loop starts at 3 and creates 2 slots.
            CreateItemSlot(m_ItemDatas.Count);
            SlotData slotData = m_UnusedSlotQueue.Dequeue();
            slotData.SetItemData(data, false, false, true);
            m_useSlotDic.Add(data.dataIndex, slotData);
            slotData.SetCheck(false);
            slotData.SetActive(true);
            UpdateCountLabel();
            SetReposition();
        }
    }

    /// <summary>
    /// Works as an upsert keyed by dataIndex: the first match is replaced, otherwise the data is
    /// appended.
    /// </summary>
    void AddItemData(ItemData data)
    {
        for (int i = 0; i < m_ItemDatas.Count; i++)
        {
            if (m_ItemDatas[i].dataIndex == data.dataIndex)
            {
                m_ItemDatas[i] = data;
                return;
            }
        }
        m_ItemDatas.Add(data);
    }

    /// <summary>
    /// Returns the first bound slot whose table data has this tableIndex, in dictionary enumeration
    /// order, which is not the display order. Slots without data are skipped.
    /// </summary>
    public SlotData GetSlotByTableIndex(int tableIndex)
    {
        var dicEnum = m_useSlotDic.GetEnumerator();
        while (dicEnum.MoveNext())
        {
            SlotData slotData = dicEnum.Current.Value;
            var itemData = slotData.GetItemData();
            if (itemData == null)
            {
                continue;
            }
            if (itemData.tableData.tableIndex.Equals(tableIndex))
            {
                return slotData;
            }
        }
        return null;
    }

    public GameObject GetSlotByDataInex(int dataIndex)
    {
        if (m_useSlotDic.ContainsKey(dataIndex))
        {
            return m_useSlotDic[dataIndex].gameObject;
        }
        return null;
    }

    /// <summary>
    /// Indexes the grid's children in display order, which also includes unbound pooled slots;
    /// returns null past the end.
    /// </summary>
    public SlotData GetSlotByListCount(int index)
    {
        if (m_itemGrid.transform.childCount > index)
            return m_itemGrid.transform.GetChild(index).GetComponent<SlotData>();
        return null;
    }

    /// <summary>
    /// Rebinds each bound item slot's button. The info and close callbacks are set only for actions
    /// other than INVEN; sub-item slots are left as they are.
    /// </summary>
    private void SetStoneMethod()
    {
        switch (invenType)
        {
            case NobDefine.INVENTORY_TYPE.Item:
                string infoButton = string.Empty;
                string closeButton = string.Empty;

                if (ActionType != NobDefine.ItemActionType.INVEN)
                {
                    infoButton = "ShowBloodStoneInfo";
                    closeButton = "CloseBloodStoneInfo";
                }

                var dicEnum = m_useSlotDic.GetEnumerator();
                while (dicEnum.MoveNext())
                {
                    dicEnum.Current.Value.GetComponent<NoblessButton>().setMethod(gameObject, "OnClickItemSlot", infoButton, closeButton);
                }

                break;
            case NobDefine.INVENTORY_TYPE.SubItem:
                break;
            default:
                Debuger.Log("undefined type : " + invenType);
                break;
        }
    }

    /// <summary>
    /// Updates the selection before dispatching, so listeners already see the new GetSelectedSlots
    /// and LastSelectedSlot.
    /// </summary>
    private void OnClickItemSlot(GameObject obj)
    {
        var itemSlotData = obj.GetComponent<SlotData>();
        AddSelectedSlot(itemSlotData.GetItemData());

        ExEventData exEvent = new ExEventData();
        exEvent.key = EventType.OnClickItemSlot;
        exEvent.values = obj;

        dispatch("click", exEvent);
    }

    private void ShowBloodStoneInfo(GameObject obj)
    {
        ExEventData exEvent = new ExEventData();
        exEvent.key = EventType.ShowBloodStoneInfo;
        exEvent.values = obj;
        
        dispatch("click", exEvent);
    }

    private void CloseBloodStoneInfo()
    {
        ExEventData exEvent = new ExEventData();
        exEvent.key = EventType.CloseBloodStoneInfo;

        dispatch("click", exEvent);
    }

    /// <summary>
    /// Stops with a toast when the current capacity has reached MAX_ITEM_SLOT_COUNT; other
    /// inventory types skip the check. Otherwise it opens the purchase popup, whose confirm calls
    /// StartExtendSlot by name.
    /// </summary>
    public void RequestItemSlotExtend()
    {
        switch (invenType)
        {
            case NobDefine.INVENTORY_TYPE.Item:
                if (Singleton<WorldData>.Instance.m_playerData.MaxItemCount >= NobDefine.Constant.MAX_ITEM_SLOT_COUNT)
                {
                    CommonMsgBox.ShowToastMessageByStringKey("UiText_846");
                    return;
                }
                break;
            case NobDefine.INVENTORY_TYPE.SubItem:
                if (Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount >= NobDefine.Constant.MAX_ITEM_SLOT_COUNT)
                {
                    CommonMsgBox.ShowToastMessageByStringKey("UiText_846");
                    return;
                }
                break;
            default:
                break;
        }

        LobbyUIManager.Instance.m_lobbyPopupBox.inventoryExtendsPopup.Set(invenType);
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Purchase_SlotExtend, false, gameObject, "StartExtendSlot", string.Empty, string.Empty, null, "Close");
    }

    /// <summary>
    /// If Util.IsSlotExtendAble fails, it opens the lacking-goods popup for Ruby instead. Otherwise
    /// it sends INVEN_EXTEND with the inventory type as an int, with OnExtendSlot as both response
    /// callbacks.
    /// </summary>
    void StartExtendSlot()
    {
        if(!Util.IsSlotExtendAble())
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Ruby;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
            return;
        }

        var request = new noblesse.Request();
        request.command = noblesse.Request.Command.INVEN_EXTEND;
        request.inven_extend = new noblesse.Request.InvenExtend();
        request.inven_extend.inven_type = (int)invenType;

        Singleton<NetWork.NetworkManager>.Instance.Send(request, OnExtendSlot, OnExtendSlot, true);
    }

    /// <summary>
    /// Always closes the popup. On success it stores the server's new capacity, refreshes the label
    /// and deducts use_cash from Ruby. FIELD_MISSING shows the same toast as a full inventory, and
    /// any other result only closes the popup.
    /// </summary>
    void OnExtendSlot(noblesse.Response res)
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            switch (invenType)
            {
                case NobDefine.INVENTORY_TYPE.Item:
                    Singleton<WorldData>.Instance.m_playerData.MaxItemCount = res.inven_extend.inven_max;
                    break;
                case NobDefine.INVENTORY_TYPE.SubItem:
                    Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount = res.inven_extend.inven_max;
                    break;
                default:
                    Debuger.Log("undefined type" + invenType);
                    break;
            }
            UpdateCountLabel();
            Singleton<SDKManager>.Instance.LogSpendCredits("Item", "InvenExtend", res.inven_extend.use_cash);
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Ruby, -res.inven_extend.use_cash);
        }
        else if (res.result == noblesse.Response.Result.FIELD_MISSING)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_846");
            return;
        }
    }

    public SlotData LastSelectedSlot
    {
        get { return m_LastSelectedSlot; }
        private set { m_LastSelectedSlot = value; }
    }

    /// <summary>
    /// Returns the live list rather than a copy, so changes a caller makes to it change the
    /// selection.
    /// </summary>
    public List<SlotData> GetSelectedSlots()
    {
        return m_selectedSlotList;
    }

    /// <summary>
    /// Ignores null and items without a bound slot. Multi mode appends. Single mode unchecks the
    /// current entry and replaces it. Re-selecting an already listed slot adds no duplicate but
    /// still checks it and makes it the last selected.
    /// </summary>
    public void AddSelectedSlot(ItemData item)
    {
        if (item == null) return;

        if (m_useSlotDic.ContainsKey(item.dataIndex))
        {
            SlotData slotData = m_useSlotDic[item.dataIndex];

            if (!m_selectedSlotList.Contains(slotData))
            {
                if (IsMultySelected)
                {
                    m_selectedSlotList.Add(slotData);
                }
                else
                {
                    if (m_selectedSlotList.Count != 0)
                    {
                        m_selectedSlotList[0].SetCheck(false);
                        m_selectedSlotList[0] = slotData;
                    }
                    else
                    {
                        m_selectedSlotList.Add(slotData);
                    }
                }
            }
            slotData.SetCheck(true);
            LastSelectedSlot = slotData;
        }
        
    }

    /// <summary>
    /// First syncs every bound slot's check mark with the list, then removes the item. In single
    /// mode that clears the whole selection. The last selected slot becomes the last remaining
    /// entry, or null.
    /// </summary>
    public void RemoveSelectedSlot(ItemData item)
    {
        if (item == null) return;

        SetCheckSelectedSlot();

        if (m_useSlotDic.ContainsKey(item.dataIndex))
        {
            SlotData slotData = m_useSlotDic[item.dataIndex];

            if (m_selectedSlotList.Contains(slotData))
            {
                if (IsMultySelected)
                {
                    m_selectedSlotList.Remove(slotData);
                }
                else
                {
                    RemoveSelectedSlotAll();
                }
            }

            slotData.SetCheck(false);
        }
        LastSelectedSlot = GetSelectedLastSlot();
    }

    /// <summary>
    /// Unchecks every selected slot before clearing, so no slot keeps a stale check mark.
    /// </summary>
    public void RemoveSelectedSlotAll()
    {
        for (int i = 0; i < m_selectedSlotList.Count; i++)
        {
            m_selectedSlotList[i].SetCheck(false);
        }
        m_selectedSlotList.Clear();
        LastSelectedSlot = null;
    }

    /// <summary>
    /// In multi mode this is the most recently added slot that is still selected.
    /// </summary>
    SlotData GetSelectedLastSlot()
    {
        if (m_selectedSlotList.Count == 0)
        {
            return null;
        }
        return m_selectedSlotList[m_selectedSlotList.Count - 1];
    }

    /// <summary>
    /// Sets each bound slot's check mark to whether it is in m_selectedSlotList.
    /// </summary>
    private void SetCheckSelectedSlot()
    {
        var dicEnum = m_useSlotDic.GetEnumerator();
        while (dicEnum.MoveNext())
        {
            SlotData slotData = dicEnum.Current.Value;
            slotData.SetCheck(m_selectedSlotList.Contains(slotData));
        }
    }
    
    /// <summary>
    /// Returns a copy of the bound slots, including hidden ones, in dictionary order rather than
    /// display order.
    /// </summary>
    public List<SlotData> GetSlotList()
    {
        return new List<SlotData>(m_useSlotDic.Values);
    }
}
