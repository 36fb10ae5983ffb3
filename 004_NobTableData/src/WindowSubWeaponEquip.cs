/*
 * Runs a window where a character's sub-weapon is equipped or removed and opened in info,
 * strengthen, upgrade, mix and sell tabs, next to a scroll list of the player's sub-item
 * inventory. UiInit must run first to find the child objects, then SetCharData, then Show, which
 * loads the inventory, fills the equip slots and redraws. The selected slot, from either the equip
 * slots or the scroll list, drives DrawUI: it feeds the open tab and decides which of the four tab
 * buttons can be used. Equip and remove go to the server as EQUIP_ITEM requests, and their
 * handlers update the character's list, the player's inventory and the scroll list locally. The
 * PopupType property shows one tab, retitles the window and changes the scroll list's action type,
 * and closing any tab returns to info.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using noblesse;
using NetWork;
using NobTableData;

class WindowSubWeaponEquip : WindowBase
{
    // Item Object

    [HideInInspector]
    public ItemScrollView m_ItemScrollList;
    /// <summary>
    /// Character whose sub-weapon is shown; set by SetCharData and read by the equip thresholds,
    /// the unique test and SetSlotData.
    /// </summary>
    private CharData m_CharData;
    /// <summary>
    /// Tab buttons in the order UiInit finds them: index 0 equip or remove, 1 strengthen or
    /// upgrade, 2 mix, 3 sell, as OnClickTabBtn compares them.
    /// </summary>
    private List<NoblessButton> m_btnTabs;
    private UIPanel m_PanelDark;

    /// <summary>
    /// Data index of the selected slot's item, kept so OnClickClosePopup can find the same item
    /// after the scroll list is rebuilt; 0 means no item.
    /// </summary>
    private int m_selectedSlotDataIndex = 0;

    /// <summary>
    /// Equip slots built in UiInit; a selected slot found in this list counts as the character's
    /// worn item rather than an inventory entry.
    /// </summary>
    private List<SlotData> m_EquipSlots = new List<SlotData>();
    private SlotData m_SelectedSlot = new SlotData();
    private UILabel m_lbTabTitle;
    private PopupSubItemInfo tab_Info;
    private PopupSubItemStrengthen tab_Strengthen;
    private PopupSubItemUpgrade tab_upgrade;
    private PopupSubItemMix tab_Mix;
    private PopupSubItemSell tab_Sell;
    /// <summary>
    /// Backing field of PopupType; it is assigned only through the property, so tab visibility,
    /// title and list mode change together.
    /// </summary>
    private POPUP_TYPE m_popupType;

    public WindowSubWeaponEquip()
    {

    }

    public enum POPUP_TYPE
    {
        info,
        strengthen,
        upgrade,
        mix,
        sell,
        MAX,
    }

    #region Start Subweapon 

    private void ProcessInfo()
    {

    }


    #endregion

    #region Item Icon

    /// <summary>
    /// Feeds the selected item to the open tab's slot 0. The unique flag is true only when the
    /// item's sub-item table row names this character's table index and the selection is one of the
    /// equip slots, so the same item picked from the inventory list is passed as not unique. A null
    /// item skips the lookup and passes null with the flag false.
    /// </summary>
    private void DrawItemIcon(ItemData data)
    {
        var isEquip = data != null;
        var isUnique = false;
        if (isEquip)
        {
            NobTableData.ItemTableData tableData = data.tableData;
            NobTableData.SubItemTableData sitData = null;
            if(Singleton<WorldData>.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(tableData.tableIndex, out sitData))
            {
                if(m_CharData.tableIndex == sitData.UniqueTargetCharTableIndex && m_EquipSlots.Contains(SelectedSlot))
                {
                    isUnique = true;
                }
            }
        }

        PopupSubItemBase targetTab = null;
        switch(PopupType)
        {
            case POPUP_TYPE.info:
                targetTab = tab_Info;
                break;
            case POPUP_TYPE.strengthen:
                targetTab = tab_Strengthen;
                break;
            case POPUP_TYPE.upgrade:
                targetTab = tab_upgrade;
                break;
            case POPUP_TYPE.mix:
                targetTab = tab_Mix;
                break;
            case POPUP_TYPE.sell:
                targetTab = tab_Sell;
                break;
            default:
                Debuger.Log("Undefined Type " + PopupType);
                break;
        }
        if(targetTab != null)
            targetTab.SetSlotData(0, data, isUnique);
    }

    /// <summary>
    /// A worn item carries its owner's database index; 0, which also covers an empty or missing
    /// selection, takes the equip path, and anything else removes.
    /// </summary>
    private void OnClickTabEquip()
    {
        int charIndex = 0;
        if(SelectedSlot != null && SelectedSlot.GetItemData() != null)
        {
             charIndex = SelectedSlot.GetItemData().equipedCharDbIndex;
        }

        if(charIndex == 0)
        {
            // not equiped, Need Start Equip simulation

            // check other Eqiped Item, exclution of SubWeapon
            bool isEquiped = false;
            // Equipping goes ahead only when every equip slot is empty; otherwise a message box is
            // shown instead.
            for(int i=0; i< m_EquipSlots.Count; i++)
            {
                if( m_EquipSlots[i].GetItemData() != null)
                {
                    isEquiped = true;
                    break;
                }
            }

            if (isEquiped == false)
            {
                // Thresholds are table value at least 6, str at least 5 and level at least 40; for
                // example a level 39 character gets the toast and no dialog. StartEquipItem checks
                // the same three again.
                if (m_CharData.tableData.value < 6 || m_CharData.str < 5 || m_CharData.level < 40)
                {
                    CommonMsgBox.ShowToastMessageByStringKey("soulweapon_07");
                    return;
                }
                StartEquipItem();
            }
            else
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("soulweapon_09"), null, "CloseWindow", UIWidget.Pivot.Center);
        }
        else
        {
            SendRemoveItem();
        }
    }

    private void StartEquipItem()
    {
        // On confirm the message box calls SendEquipItem by name on this object; cancel calls
        // CloseWindow.
        if (m_CharData.tableData.value >= 6 && m_CharData.str >= 5 && m_CharData.level >= 40)
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("soulweapon_20"), 26, gameObject, "SendEquipItem", null, "CloseWindow", UIWidget.Pivot.Center);
        else
            CommonMsgBox.ShowToastMessageByStringKey("soulweapon_07");
    }

    /// <summary>
    /// Shares the EQUIP_ITEM command with SendRemoveItem but differs in type and in sending the
    /// selected item's data index as equip_uid.
    /// </summary>
    private void SendEquipItem()
    {
        Request req = new Request();
        req.command = Request.Command.EQUIP_ITEM;
        req.equip_item = new Request.EquipItem();
        req.equip_item.type = 3;
        req.equip_item.hero_uid = m_CharData.dbIndex;
        req.equip_item.equip_uid = SelectedSlot.GetItemData().dataIndex;
        req.equip_item.slot = NobDefine.Constant.SUBITEM_SLOT_INDEX;

        Singleton<NetworkManager>.Instance.Send(req, OnReciveEquipItem);
    }

    /// <summary>
    /// Applies a successful equip locally: marks the item as worn by the hero the server returned,
    /// makes it the character's only sub-item, and drops it from the scroll list by its data index
    /// and from the player's inventory by the returned uid.
    /// </summary>
    private void OnReciveEquipItem(Response res)
    {
        CommonMsgBox.close();

        ItemData uniqueItem = SelectedSlot.GetItemData();
        uniqueItem.equipedCharDbIndex = res.equip_item.hero_uid;
        uniqueItem.isEquipCharacter = true;
        // Clearing before adding keeps SubitemDataList at one entry, which SetSlotData then places
        // in equip slot 0.
        m_CharData.SubitemDataList.Clear();
        m_CharData.SubitemDataList.Add(uniqueItem);

        m_ItemScrollList.RemoveSlotData(uniqueItem.dataIndex);
        Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.SubItem, res.equip_item.equip_uid);

        // The inventory slot that was selected has just been removed from the list, so the
        // selection moves to equip slot 0, which now holds the item.
        SelectedSlot = m_EquipSlots[0];
        SelectedSlot.SetCheck(true);

        SetSlotData();
    }

    private void SendRemoveItem()
    {
        // The removed item goes back into the inventory, so nothing is sent while the sub-item
        // count has reached MaxSubItemCount; for example 50 of 50 shows the toast.
        if(Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.SubItem) >= Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_596"));
            return;
        }

        Request req = new Request();
        req.command = Request.Command.EQUIP_ITEM;
        req.equip_item = new Request.EquipItem();
        req.equip_item.type = 4;
        req.equip_item.hero_uid = m_CharData.dbIndex;
        req.equip_item.slot = NobDefine.Constant.SUBITEM_SLOT_INDEX;

        Singleton<NetworkManager>.Instance.Send(req, OnReciveRemoveItem);
    }

    /// <summary>
    /// Turns the worn item back into an inventory item: it takes the data index the server
    /// returned, an amount of 1 and cleared equip fields, then is added to the player's inventory
    /// and the scroll list while its equip slot is emptied.
    /// </summary>
    private void OnReciveRemoveItem(Response res)
    {
        var item = SelectedSlot.GetItemData();
        m_CharData.SubitemDataList.Remove(item);
        item.dataIndex = res.equip_item.equip_uid;
        item.amount = 1;
        item.equipedCharDbIndex = 0;
        item.isEquipCharacter = false;
        Singleton<WorldData>.Instance.m_playerData.AddItemData(item);

        SelectedSlot.SetItemData(null);

        m_ItemScrollList.AddSlotData(item);
        m_ItemScrollList.UpdateItemSlot();
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        // Redraws the equip slots from the now shorter SubitemDataList.
        SetSlotData();
    }

    #endregion

    #region Mix

    private void ProcessMix()
    {

    }

    #endregion


    /// <summary>
    /// The setter caches the item's data index at assignment time; the cache changes only on the
    /// next assignment.
    /// </summary>
    public SlotData SelectedSlot
    {
        get { return m_SelectedSlot; }
        set
        {
            m_SelectedSlot = value;

            if (m_SelectedSlot != null && m_SelectedSlot.GetItemData() != null)
            {
                m_selectedSlotDataIndex = m_SelectedSlot.GetItemData().dataIndex;

            }
            else
                m_selectedSlotDataIndex = 0;
        }
    }
    public int SelectedSlotDataIndex
    {
        get { return m_selectedSlotDataIndex; }
    }
    /// <summary>
    /// Shows only the tab matching the new type and shows the help button only in info; while the
    /// scroll list exists it also switches the list's action type and the title label, so
    /// m_lbTabTitle must already be found.
    /// </summary>
    public POPUP_TYPE PopupType
    {
        get { return m_popupType; }
        set
        {
            m_popupType = value;

            if(tab_Info != null)
                tab_Info.SetActive(m_popupType == POPUP_TYPE.info);

            if (tab_Strengthen != null)
                tab_Strengthen.SetActive(m_popupType == POPUP_TYPE.strengthen);

            if (tab_Mix != null)
                tab_Mix.SetActive(m_popupType == POPUP_TYPE.mix);

            if (tab_upgrade != null)
                tab_upgrade.SetActive(m_popupType == POPUP_TYPE.upgrade);

            if (tab_Sell != null)
                tab_Sell.SetActive(m_popupType == POPUP_TYPE.sell);

            if (transform.FindChild("HelpBtn") != null)
                transform.FindChild("HelpBtn").gameObject.SetActive(m_popupType == POPUP_TYPE.info);

            if(m_ItemScrollList != null)
            {
                switch (m_popupType)
                {
                    case POPUP_TYPE.info:
                        m_ItemScrollList.ActionType = NobDefine.ItemActionType.INVEN;
                        m_lbTabTitle.text = "소울웨폰 정보";
                        break;
                    case POPUP_TYPE.strengthen:
                        m_ItemScrollList.ActionType = NobDefine.ItemActionType.STRENGTHEN;
                        m_lbTabTitle.text = "소울웨폰 강화";
                        break;
                    case POPUP_TYPE.upgrade:
                        m_ItemScrollList.ActionType = NobDefine.ItemActionType.EVOLUTION;
                        m_lbTabTitle.text = "소울웨폰 승급";
                        break;
                    case POPUP_TYPE.mix:
                        m_ItemScrollList.ActionType = NobDefine.ItemActionType.MIX;
                        m_lbTabTitle.text = "소울웨폰 변환";
                        break;
                    case POPUP_TYPE.sell:
                        m_ItemScrollList.ActionType = NobDefine.ItemActionType.SELL;
                        m_lbTabTitle.text = "소울웨폰 판매";
                        break;
                    default:
                        Debuger.LogError("undefined type : " + m_popupType);
                        break;
                }
            }
        }
    }

    #region Initialize
    private void OnDestroy()
    {
        m_CharData = null;
    }

    /// <summary>
    /// Builds the window from child objects found by path; every later method expects these fields,
    /// and Show expects at least one equip slot.
    /// </summary>
    public override void UiInit()
    {
        base.UiInit();
        // Item Object
        m_ItemScrollList = transform.FindChild("Background_StoneScroll").GetComponent<ItemScrollView>();
        m_ItemScrollList.Init(NobDefine.INVENTORY_TYPE.SubItem);
        m_ItemScrollList.SetActive(true);

        m_PanelDark = transform.FindChild("PanelDark").GetComponent<UIPanel>();
        // The dark panel's button hides the panel again through OnClickDark.
        m_PanelDark.GetComponentInChildren<NoblessButton>(true).setMethod(gameObject, "OnClickDark");
        m_PanelDark.gameObject.SetActive(false);
        #region Slot
        m_EquipSlots = new List<SlotData>();
        for (int i = 1; i <= NobDefine.Constant.MAX_EQUIP_SUBITEM_COUNT; i++)
        {
            Transform tr = transform.FindChild("PanelSlots/slotPos (" + i + ")");
            m_EquipSlots.Add(CreateSlot(tr, "OnClickSubWeaponSlot"));
        }
        for(int i=NobDefine.Constant.MAX_EQUIP_SUBITEM_COUNT; i<m_EquipSlots.Count; i++)
        {
            m_EquipSlots[i].GetComponent<NoblessButton>().setMethod(gameObject, "OnClickUnused");
        }
        #endregion

        #region Tab PopUp
        m_lbTabTitle = transform.FindChild("TabPanel/Title").GetComponent<UILabel>();

        tab_Info = transform.FindChild("TabPanel/info").GetComponent<PopupSubItemInfo>();
        tab_Info.UiInit(m_ItemScrollList);
        tab_Strengthen = transform.FindChild("TabPanel/Strengthen").GetComponent<PopupSubItemStrengthen>();
        tab_Strengthen.UiInit(m_ItemScrollList);
        tab_upgrade = transform.FindChild("TabPanel/upgrade").GetComponent<PopupSubItemUpgrade>();
        tab_upgrade.UiInit(m_ItemScrollList);
        tab_Mix = transform.FindChild("TabPanel/mix").GetComponent<PopupSubItemMix>();
        tab_Mix.UiInit(m_ItemScrollList);
        tab_Sell = transform.FindChild("TabPanel/Sell").GetComponent<PopupSubItemSell>();
        tab_Sell.UiInit(m_ItemScrollList);

        // Set only after the scroll list, title label and all tabs exist, because the setter
        // writes to each of them.
        PopupType = POPUP_TYPE.info;

        m_btnTabs = new List<NoblessButton>();
        // Btn (1) to Btn (4) become m_btnTabs[0] to [3], the order that OnClickTabBtn and DrawUI
        // rely on.
        for (int i = 1; i <= 4; i++)
        {
            NoblessButton btn = transform.FindChild("Tab/Btn (" + i + ")").GetComponent<NoblessButton>();

            // Avoid null reference when this function is called several times.
            btn.Init();
            btn.setMethod(gameObject, "OnClickTabBtn");

            m_btnTabs.Add(btn);
        }
        #endregion

        transform.FindChild("HelpBtn").GetComponent<NoblessButton>().setMethod(gameObject, "ShowHelpUI");
    }
    #endregion

    #region Set Object

    /// <summary>
    /// Runs when any tab raises close: returns to info, rebuilds the scroll list from the inventory
    /// since the tab may have changed items, and reselects the item by the cached data index. If
    /// that index is no longer in the list, for example after a sale, the selection falls back to
    /// equip slot 0.
    /// </summary>
    public void OnClickClosePopup(UnionAssets.FLE.CEvent e)
    {
        PopupType = POPUP_TYPE.info;

        m_ItemScrollList.RemoveSelectedSlotAll();
        m_ItemScrollList.SetItemDataList(new List<ItemData>(Singleton<WorldData>.Instance.m_playerData.GetItemList(NobDefine.INVENTORY_TYPE.SubItem).Values));
        m_ItemScrollList.UpdateItemSlot(true);

        SelectedSlot.SetCheck(false);
        GameObject obj = m_ItemScrollList.GetSlotByDataInex(SelectedSlotDataIndex);
        if (obj != null)
        {
            SelectedSlot = obj.GetComponent<SlotData>();
            m_ItemScrollList.AddSelectedSlot(SelectedSlot.GetItemData());
        }
        else
            SelectedSlot = m_EquipSlots[0];


        SelectedSlot.SetCheck(true);
        DrawUI();
    }
    /// <summary>
    /// Instantiates the common slot prefab under the given anchor at zero offset and unit scale on
    /// the HighUI layer; it is deactivated, initialised with the named click handler, emptied and
    /// only then shown through the slot's SetActive.
    /// </summary>
    private SlotData CreateSlot(Transform tr, string func)
    {
        GameObject slotObj = ResourcesLoader.InstantiateAndReAssignShader("UI/Common/Slot");
        LayerManager.ChangeLayers(slotObj, "HighUI");
        slotObj.transform.parent = tr;
        slotObj.transform.localPosition = Vector3.zero;
        slotObj.transform.localScale = Vector3.one;
        NGUITools.SetActive(slotObj, false);

        SlotData slot = slotObj.GetComponent<SlotData>();
        slot.Init(true, this.gameObject, func);
        slot.SetItemData(null);
        slot.SetActive(true);
        return slot;
    }
    #endregion 


    #region EventListener
    /// <summary>
    /// Listeners are attached only for components UiInit has already found; a component still null
    /// here gets none until the next enable.
    /// </summary>
    private void OnEnable()
    {
        if (m_ItemScrollList != null)
        {
            m_ItemScrollList.addEventListener("click", OnClickItemScrollList);
        }
        if (tab_Info != null)
        {
            tab_Info.addEventListener("close", OnClickClosePopup);
        }
        if (tab_Strengthen != null)
        {
            tab_Strengthen.addEventListener("close", OnClickClosePopup);
            tab_Strengthen.addEventListener("FINISHED", OnFinishEventTabPopup);
        }
        if (tab_upgrade != null)
        {
            tab_upgrade.addEventListener("close", OnClickClosePopup);
            tab_upgrade.addEventListener("FINISHED", OnFinishEventTabPopup);
        }
        if (tab_Mix != null)
        {
            tab_Mix.addEventListener("close", OnClickClosePopup);
            tab_Mix.addEventListener("FINISHED", OnFinishEventTabPopup);
        }
        if (tab_Sell != null)
        {
            tab_Sell.addEventListener("close", OnClickClosePopup);
        }
    }

    /// <summary>
    /// Detaches the same listeners OnEnable added, then unchecks and clears the selection, which
    /// also resets the cached data index to 0.
    /// </summary>
    private void OnDisable()
    {
        if (m_ItemScrollList != null)
        {
            m_ItemScrollList.removeEventListener("click", OnClickItemScrollList);
        }
        if (tab_Info != null)
        {
            tab_Info.removeEventListener("close", OnClickClosePopup);
        }
        if (tab_Strengthen != null)
        {
            tab_Strengthen.removeEventListener("close", OnClickClosePopup);
            tab_Strengthen.removeEventListener("FINISHED", OnFinishEventTabPopup);
        }
        if (tab_upgrade != null)
        {
            tab_upgrade.removeEventListener("close", OnClickClosePopup);
            tab_upgrade.removeEventListener("FINISHED", OnFinishEventTabPopup);
        }
        if (tab_Mix != null)
        {
            tab_Mix.removeEventListener("close", OnClickClosePopup);
            tab_Mix.removeEventListener("FINISHED", OnFinishEventTabPopup);
        }
        if (tab_Sell != null)
        {
            tab_Sell.removeEventListener("close", OnClickClosePopup);
        }

        if(SelectedSlot != null)
        {
            SelectedSlot.SetCheck(false);
            SelectedSlot = null;
        }
    }

    /// <summary>
    /// After a tab finishes, an equipped selection is set again from its own item so the slot
    /// reflects changes; inventory selections are left alone.
    /// </summary>
    private void OnFinishEventTabPopup(UnionAssets.FLE.CEvent e)
    {
        if(SelectedSlot != null && SelectedSlot.GetItemData().equipedCharDbIndex != 0)
        {
            SelectedSlot.SetItemData(SelectedSlot.GetItemData());
        }
    }
    #endregion EventListener



    #region Item Scroll Core Part
    /// <summary>
    /// Must run after UiInit, which creates the scroll list, and before Show, whose SetSlotData
    /// reads the character's sub-item list; null gives the list a target index of 0.
    /// </summary>
    public void SetCharData(CharData data)
    {
        m_CharData = data;

        m_ItemScrollList.TargetCharIndex = data != null ? data.tableIndex : 0;
    }
    #endregion 
    #region Tab Component Event
    /// <summary>
    /// The unique check repeats DrawItemIcon's. The item is read without a null check; the buttons
    /// are clickable only when DrawUI found an item in info mode.
    /// </summary>
    private void OnClickTabBtn(GameObject obj)
    {
        NoblessButton btn = obj.GetComponent<NoblessButton>();

        bool isUniqueItem = false;
        ItemData item = SelectedSlot.GetItemData();
        NobTableData.ItemTableData tableData = item.tableData;
        NobTableData.SubItemTableData sitData = null;
        if (Singleton<WorldData>.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(tableData.tableIndex, out sitData))
        {
            if (m_CharData.tableIndex == sitData.UniqueTargetCharTableIndex && m_EquipSlots.Contains(SelectedSlot))
            {
                isUniqueItem = true;
            }
        }

        if (btn == m_btnTabs[0])
        {
            OnClickTabEquip();
        }
        else if (btn == m_btnTabs[1])
        {
            // Enchant level 5 switches the button from strengthen to upgrade: level 3 opens
            // strengthen, and level 5 opens upgrade unless the grade is already SS, which only
            // shows a toast.
            if(item.enchant_lv != 5)
            {
                PopupType = (POPUP_TYPE.strengthen);

                tab_Strengthen.SetSlotData(0, item, isUniqueItem);

                // While a tab is open every tab button is disabled and greyed; the DrawUI at the
                // end of OnClickClosePopup restores them.
                for(int i=0; i< m_btnTabs.Count; i++)
                {
                    m_btnTabs[i].GetComponent<BoxCollider>().enabled = false;
                    m_btnTabs[i].GetComponentInChildren<UILabel>().color = Color.gray;
                }
            }                
            else
            {
                if (item.tableData.grade == NobDefine.ITEM_GRADE.SS)
                {
                    CommonMsgBox.ShowToastMessage("승급완료 단계입니다");
                }
                else
                {
                    PopupType = (POPUP_TYPE.upgrade);
                    tab_upgrade.SetSlotData(0, item, isUniqueItem);

                    for (int i = 0; i < m_btnTabs.Count; i++)
                    {
                        m_btnTabs[i].GetComponent<BoxCollider>().enabled = false;
                        m_btnTabs[i].GetComponentInChildren<UILabel>().color = Color.gray;
                    }
                }                
            }
        }
        else if(btn == m_btnTabs[2])
        {
            CommonMsgBox.ShowToastMessage("소울웨폰 변환은 아직 개발중인 기능입니다.");
        }
        else if(btn == m_btnTabs[3])
        {
            // Selling unchecks the current slot first; the loop uses a fixed false flag to disable
            // and grey every tab button and swap its sprite.
            SelectedSlot.SetCheck(false);
            PopupType = (POPUP_TYPE.sell);

            // Disable Tab
            var flag = false;
            for (int i = 0; i < m_btnTabs.Count; i++)
            {
                m_btnTabs[i].GetComponent<BoxCollider>().enabled = flag;
                m_btnTabs[i].GetComponent<UISprite>().spriteName = flag ? "BTN_091" : "BTN_094";
                m_btnTabs[i].GetComponent<UISprite>().type = UIBasicSprite.Type.Sliced;
                m_btnTabs[i].GetComponentInChildren<UILabel>().color = flag ? Color.white : Color.gray;
            }
        }
        else
        {
            Debuger.Log("undefined btn : " + btn, btn);
        }

    }

    /// <summary>
    /// Same flow as the strengthen branch but opens the mix tab, after closing any open message
    /// box.
    /// </summary>
    private void ShowTabMix()
    {
        CommonMsgBox.close();
        bool isUniqueItem = false;
        ItemData item = SelectedSlot.GetItemData();
        NobTableData.ItemTableData tableData = item.tableData;
        NobTableData.SubItemTableData sitData = null;
        if (Singleton<WorldData>.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(tableData.tableIndex, out sitData))
        {
            if (m_CharData.tableIndex == sitData.UniqueTargetCharTableIndex && m_EquipSlots.Contains(SelectedSlot))
            {
                isUniqueItem = true;
            }
        }

        PopupType = POPUP_TYPE.mix;

        tab_Mix.SetSlotData(0, item, isUniqueItem);

        for (int i = 0; i < m_btnTabs.Count; i++)
        {
            m_btnTabs[i].GetComponent<BoxCollider>().enabled = false;
            m_btnTabs[i].GetComponentInChildren<UILabel>().color = Color.gray;
        }
    }
    #endregion 

    #region Interaction
    /// <summary>
    /// In info mode a scroll list click selects the clicked inventory slot, whose GameObject
    /// arrives in the event's values; in other modes the click goes to the open tab's ChangeEvent
    /// instead.
    /// </summary>
    private void OnClickItemScrollList(UnionAssets.FLE.CEvent e)
    {
        switch (PopupType)
        {
            case POPUP_TYPE.info:
                if(SelectedSlot != null)
                {
                    SelectedSlot.SetCheck(false);
                }

                UnionAssets.FLE.ExEventData data = (UnionAssets.FLE.ExEventData)e.data;
                GameObject targetSlot = (GameObject)data.values;
                SelectedSlot = targetSlot.GetComponent<SlotData>();
                SelectedSlot.SetCheck(true);

                DrawUI();
                break;
            case POPUP_TYPE.strengthen:
                tab_Strengthen.ChangeEvent();
                break;
            case POPUP_TYPE.upgrade:
                tab_upgrade.ChangeEvent();
                break;
            case POPUP_TYPE.mix:
                tab_Mix.ChangeEvent();
                break;
            case POPUP_TYPE.sell:
                tab_Sell.ChangeEvent();
                break;
            default:
                Debuger.LogError("undefined type : " + PopupType);
                break;
        }
    }

    /// <summary>
    /// Equip slots can be selected only in info mode; in other modes a click on any slot other than
    /// the selected one is unchecked again and ignored.
    /// </summary>
    private void OnClickSubWeaponSlot(GameObject obj)
    {
        if (PopupType != POPUP_TYPE.info)
        {
            SlotData clickedSlot = obj.GetComponent<SlotData>();
            if (SelectedSlot != clickedSlot)
            {
                clickedSlot.SetCheck(false);
            }
            return;
        }

        if (SelectedSlot != null)
        {
            SelectedSlot.SetCheck(false);
        }
        SelectedSlot = obj.GetComponent<SlotData>();
        SelectedSlot.SetCheck(true);
        DrawUI();
    }

    private void OnClickUnused()
    {
        CommonMsgBox.ShowToastMessage("비활성화 된 슬롯입니다");
    }

    public override void Show()
    {
        // Info mode and equip slot 0 are set first because SetSlotData ends in DrawUI, which reads
        // both; base.Show runs after everything is filled.
        PopupType = POPUP_TYPE.info;

        SelectedSlot = m_EquipSlots[0];
        SelectedSlot.SetCheck(true);

        m_ItemScrollList.SetItemDataList(new List<ItemData>(Singleton<WorldData>.Instance.m_playerData.GetItemList(NobDefine.INVENTORY_TYPE.SubItem).Values));
        m_ItemScrollList.UpdateItemSlot(true);

        SetSlotData();
        base.Show();
    }

    /// <summary>
    /// Places the character's sub-items in equip slots from index 0 and empties the rest up to
    /// MAX_EQUIP_SUBITEM_COUNT, so the list must not be longer than the slot list. With one item,
    /// slot 0 gets it and every later slot is cleared.
    /// </summary>
    private void SetSlotData()
    {
        for (int i = 0; i < m_CharData.SubitemDataList.Count; i++)
        {
            m_EquipSlots[i].SetItemData(m_CharData.SubitemDataList[i]);
        }
        for (int i = m_CharData.SubitemDataList.Count; i < NobDefine.Constant.MAX_EQUIP_SUBITEM_COUNT; i++)
        {
            m_EquipSlots[i].SetItemData(null);
        }

        DrawUI();
    }

    /// <summary>
    /// Pushes the selection into the open tab and relabels the first two buttons: equip or remove
    /// by whether the item has an owner, strengthen or upgrade from enchant level 5. Tab buttons
    /// are enabled only with an item selected in info mode.
    /// </summary>
    private void DrawUI()
    {
        ItemData selectedData = null;
        if (SelectedSlot != null)
        {
            selectedData = SelectedSlot.GetItemData();
        }

        var isEnable = selectedData != null && PopupType == POPUP_TYPE.info;
        DrawItemIcon(selectedData);

        string equipLabel = "장착";
        string strengthenLabel = "강화";
        // 탭 상태에 따른 텍스트 변경
        if(selectedData != null)
        {
            if(selectedData.equipedCharDbIndex != 0)
            {
                equipLabel = "탈착";
            }

            if(selectedData.enchant_lv >= 5 )
            {
                strengthenLabel = "승급";
            }
        }
        m_btnTabs[0].SetLabel(equipLabel);
        m_btnTabs[1].SetLabel(strengthenLabel);

        // 아이템 선택에 따른 탭버튼 활성화 처리
        for(int i=0; i < m_btnTabs.Count; i++)
        {
            m_btnTabs[i].GetComponent<BoxCollider>().enabled = isEnable;
            m_btnTabs[i].GetComponent<UISprite>().spriteName = isEnable ? "BTN_091" : "BTN_094";
            m_btnTabs[i].GetComponent<UISprite>().type = UIBasicSprite.Type.Sliced;
            m_btnTabs[i].GetComponentInChildren<UILabel>().color = isEnable? Color.white : Color.gray;
        }
    }
    #endregion
    #region OnInnerpopupClicked

    private void OnClickCloseInnerPopup(GameObject obj)
    {
    }

    /// <summary>
    /// Hides the dark panel; wired to its button in UiInit.
    /// </summary>
    private void OnClickDark()
    {
        m_PanelDark.gameObject.SetActive(false);
    }

    #endregion

    /// <summary>
    /// Joins each option's passive description at the given enchant level with newlines and no
    /// trailing newline; options A, B and C give A, newline, B, newline, C, and an empty list gives
    /// an empty string.
    /// </summary>
    public static string GetSkillOptionToString(List<NobTableData.SkillOptionTableData> list, int enchantLV)
    {
        var size = list.Count - 1;
        string option = string.Empty;
        for (int i = 0; i <= size; i++)
        {
            option += SkillData.GetPassiveOptionDesc(list[i], enchantLV, false);
            if (i != size)
            {
                option += "\n";

            }
        }
        return option;
    }

    /// <summary>
    /// Called by name from the help button set up in UiInit, which PopupType shows only in info
    /// mode.
    /// </summary>
    private void ShowHelpUI()
    {
        Util.CafeLinkHelp(9, 1);
    }
}
