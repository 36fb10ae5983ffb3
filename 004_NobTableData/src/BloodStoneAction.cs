/*
 * Drives a popup that shows one blood stone item and lets the player equip, remove, strengthen or
 * evolve, craft, lock or sell it. Init must run first: it caches the labels and the five option
 * rows with their arrow sprites, spawns the item slot, wires the buttons and hides the panel.
 * setData then fills the panel and records the item and the action type, which the button handlers
 * read later. Equip and remove go through RequestBloodStoneAction and StartEquipItem to a server
 * request. The response handlers then update the player data and lobby lists and close the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using NobTableData;

public class BloodStoneAction : MonoBehaviour
{
    public void Init()
    {
        m_transform = transform;

        // FindChild resolves these paths relative to this panel, so children with exactly these
        // names must exist under it.
        m_title = m_transform.FindChild("BG/Label").GetComponent<UILabel>();
        m_name = m_transform.FindChild("name").GetComponent<UILabel>();
        m_setValue = m_transform.FindChild("setEffect/value").GetComponent<UILabel>();

        // Caches five option rows. Index i in itemOptionList and list_updown refers to the same
        // row.
        for (int i = 0; i < 5; ++i)
        {
            itemOptionList.Add(m_transform.Find("option_" + i).GetComponent<UILabel>());
            list_updown.Add(m_transform.FindChild("option_" + i + "/Sprite").GetComponent<UISprite>());
        }

        UnityEngine.Object prefab = ResourcesLoader.Load("UI/Common/Slot");
        GameObject slot = UnityEngine.Object.Instantiate(prefab) as GameObject;
        slot.name = "item_slot";
        slot.transform.parent = m_transform;
        slot.transform.localPosition = new Vector3(-174f, 36f, 0f);
        slot.transform.localScale = Vector3.one * 0.9f;
        // The lookup finds the instantiated prefab by the name assigned above, so renaming the
        // slot breaks this line.
        m_slotData = m_transform.FindChild("item_slot").GetComponent<SlotData>();
        m_slotData.Init(true, null, "empty", false);

        // Button1 and button2 get their methods later in setData, because what they call depends
        // on the item and the mode. Button3, button4 and the close button are bound once here.
        m_button1 = m_transform.FindChild("Button").GetComponent<NoblessButton>();
        m_button1.target = gameObject;
        m_button2 = m_transform.FindChild("Button (1)").GetComponent<NoblessButton>();
        m_button2.target = EventLobbyCharacter.Instance.gameObject;
        m_button3 = m_transform.FindChild("Button (2)").GetComponent<NoblessButton>();
        m_button3.target = EventLobbyCharacter.Instance.gameObject;
        m_button3.setMethod(gameObject, "OnCraft", string.Empty, string.Empty);
        m_button4 = m_transform.FindChild("Button (3)").GetComponent<NoblessButton>();
        m_button4.target = gameObject;
        m_button4.setMethod(gameObject, "OnClickBtnSell", string.Empty, string.Empty);
        m_buttonX = m_transform.FindChild("ButtonX").GetComponent<NoblessButton>();
        m_buttonX.setMethod(gameObject, "close", string.Empty, string.Empty);
        // The panel starts hidden; setData shows it.
        NGUITools.SetActive(m_transform.gameObject, false);
    }

    void OnCraft()
    {
        // Crafting needs the grade's integer value to be at least 5. m_itemData must already be
        // set by setData, because it is not checked for null here.
        if ((int)m_itemData.tableData.grade >= 5)
        {
            EventLobbyCharacter.Instance.m_BloodStoneCraft.Show(m_itemData);
        }
        else
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_584"));
    }

    /// <summary>
    /// Fills the panel for one item and shows it. A null item returns early and leaves the panel as
    /// it was.
    /// </summary>
    public void setData(NobDefine.ItemEquip_Action_Type type, ItemData itemData)
    {
        if (itemData == null)
            return;

        // 전부 끄고
        for (int i = 0; i < list_updown.Count; ++i)
        {
            // Clears the text and arrow of every cached row, so rows beyond this item's option
            // count stay empty.
            itemOptionList[i].text = string.Empty;
            NGUITools.SetActive(list_updown[i].gameObject, false);
        }

        string text = type == NobDefine.ItemEquip_Action_Type.BloodStone_Remove ? "UiText_585" : "UiText_586";
        m_title.text = LanguageManager.GetText(text);
        // A missing name shows "ERROR"; otherwise the name is wrapped in NGUI colour markup.
        m_name.text = itemData.tableData.name == null ? "ERROR" : Util.CombineString("[E6DFB9]", itemData.tableData.name, "[-]");

        ItemSetData setData = Singleton<WorldData>.Instance.m_tableLoader.GetItemSetData(itemData.tableData.setIndex);
        // The set rate is a fraction shown as a percentage with two decimals, so 0.05 becomes
        // 5.00.
        m_setValue.text = string.Format(LanguageManager.GetText("UiText_254"), setData.count, Util.GetStatTitleName(setData.statType), (setData.increaseAbilityRate * 100).ToString("N2"));

        if (type == NobDefine.ItemEquip_Action_Type.BloodStone_Equip)
        {
            // In equip mode an option is compared with the stone in the same slot on the current
            // character. A positive difference shows a green up arrow and a negative one a red
            // arrow turned 180 degrees. Zero hides the arrow. For example, 120 against 100 gives
            // +20 and a green arrow.
            float isCompart = CompareStat(itemData, itemData.optionList[0].statType);

            if (isCompart > 0f)
            {
                list_updown[0].color = new Color(0.737f, 1f, 0f, 1);
                list_updown[0].transform.localRotation = Quaternion.Euler(0, 0, 0);
                NGUITools.SetActive(list_updown[0].gameObject, true);
            }
            else if (isCompart == 0f)
                NGUITools.SetActive(list_updown[0].gameObject, false);
            else if (isCompart < 0f)
            {
                list_updown[0].color = new Color(1f, 0.301f, 0.309f, 1);
                list_updown[0].transform.localRotation = Quaternion.Euler(0, 0, 180);
                NGUITools.SetActive(list_updown[0].gameObject, true);
            }
        }

        // Fills one row per option of the item, with rows indexed by option position.
        for (int i = 0; i < itemData.optionList.Count; ++i)
        {
            itemOptionList[i].text = Util.GetMakeStringBloodStone(itemData, i);

            if (type == NobDefine.ItemEquip_Action_Type.BloodStone_Equip)
            {
                float isCompart = CompareStat(itemData, itemData.optionList[i].statType);

                if (isCompart > 0f)
                {
                    list_updown[i].color = new Color(0.737f, 1f, 0f, 1);
                    list_updown[i].transform.localRotation = Quaternion.Euler(0, 0, 0);
                    NGUITools.SetActive(list_updown[i].gameObject, true);
                }
                else if (isCompart == 0f)
                    NGUITools.SetActive(list_updown[i].gameObject, false);
                else if (isCompart < 0f)
                {
                    list_updown[i].color = new Color(1f, 0.301f, 0.309f, 1);
                    list_updown[i].transform.localRotation = Quaternion.Euler(0, 0, 180);
                    NGUITools.SetActive(list_updown[i].gameObject, true);
                }
            }
        }

        // These are stored for the button handlers, which read the mode and the item after the
        // panel is shown.
        action_type = type;
        m_itemData = itemData;

        // 장착
        m_button1.setMethod(gameObject, "RequestBloodStoneAction", string.Empty, string.Empty);
        text = type == NobDefine.ItemEquip_Action_Type.BloodStone_Remove ? "UiText_587" : "UiText_588";
        m_button1.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText(text);

        // level 업
        // 최대 레벨이면 진화
        if (itemData.tableData.grade != NobDefine.ITEM_GRADE.SS)
        {
            // Below SS grade, reaching the enchant cap switches button2 to evolution; otherwise
            // button2 opens strengthening.
            if (itemData.enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
            {
                m_button2.setMethod(EventLobbyCharacter.Instance.gameObject, "ShowEvolution", string.Empty, string.Empty);
                m_button2.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_589");
            }
            else
            {
                m_button2.setMethod(EventLobbyCharacter.Instance.gameObject, "ShowStrengthen", string.Empty, string.Empty);
                m_button2.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_590");
            }
        }
        else // SS 등급
        {
            // SS grade needs both the normal and the special enchant level at the cap before
            // evolution is offered.
            if (itemData.enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT && itemData.special_enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
            {
                m_button2.setMethod(EventLobbyCharacter.Instance.gameObject, "ShowEvolution", string.Empty, string.Empty);
                m_button2.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_589");
            }
            else
            {
                m_button2.setMethod(EventLobbyCharacter.Instance.gameObject, "ShowStrengthen", string.Empty, string.Empty);
                m_button2.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_590");
            }
        }

        // The sell button is hidden when removing an equipped stone and shown when equipping.
        NGUITools.SetActive(m_button4.gameObject, type == NobDefine.ItemEquip_Action_Type.BloodStone_Remove ? false : true);
        m_slotData.SetItemData(itemData, false, false, true);
        NGUITools.SetActive(m_transform.gameObject, true);
    }

    /// <summary>
    /// Hides the panel and restores lobby state for the mode last set by setData. Equip mode clears
    /// the character slot checks and re-enables the remove-all button. Remove mode calls
    /// DisEnableEquipCheckObjSetActive with null.
    /// </summary>
    public void close()
    {
        if (action_type == NobDefine.ItemEquip_Action_Type.BloodStone_Equip)
        {
            EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
            EventLobbyCharacter.Instance.ActiveBloodStoneAllRemoveBtn(true);
        }
        else
        {
            EventLobbyCharacter.Instance.DisEnableEquipCheckObjSetActive(null);
        }

        NGUITools.SetActive(m_transform.gameObject, false);
    }

    public ItemData GetItemData()
    {
        return m_itemData;
    }

    /// <summary>
    /// For equip, first checks whether the current character already holds a stone in the target
    /// slot. If it does, that stone is kept in AlreadyItemData, a message box is shown and nothing
    /// is sent from here. Otherwise a confirmation popup calls StartEquipItem on this object.
    /// Remove mode sends at once.
    /// </summary>
    public void RequestBloodStoneAction()
    {
        if (action_type == NobDefine.ItemEquip_Action_Type.BloodStone_Equip)
        {
            CharData curCharData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EventLobbyCharacter.Instance.CharacterData.dbIndex);
            for (int i = 0; i < curCharData.itemDataList.Count; ++i)
            {
                // The target slot is the item type's integer value modulo 1300, so a value of 1302
                // maps to slot 2.
                if (curCharData.itemDataList[i].slot == ((int)m_itemData.tableData.type % 1300))
                {
                    AlreadyItemData = curCharData.itemDataList[i];

                    CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_591"), null, "CloseWindow", UIWidget.Pivot.Center);
                    return;
                }
            }
            AlreadyItemData = null;

            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg, false, gameObject, "StartEquipItem", LanguageManager.GetText("UiText_593"), string.Empty, null, "Close");
        }
        else
        {
            StartEquipItem();
        }
    }
    /// <summary>
    /// Builds one EQUIP_ITEM request; the action type's integer value is sent as the request type.
    /// </summary>
    public void StartEquipItem()
    {
        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.EQUIP_ITEM;

        //장착 해제
        if (action_type == NobDefine.ItemEquip_Action_Type.BloodStone_Remove)
        {
            // Removing puts the stone back into the inventory. It is refused with a toast when the
            // item inventory is already at or above its maximum.
            if (Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.Item) >= Singleton<WorldData>.Instance.m_playerData.MaxItemCount)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_928"));
                return;
            }

            req.equip_item = new noblesse.Request.EquipItem();
            req.equip_item.type = (int)action_type;
            // Remove identifies the stone by its owning character and slot, without an item id.
            req.equip_item.hero_uid = m_itemData.equipedCharDbIndex;
            req.equip_item.slot = m_itemData.slot;

            // The same handler serves both callbacks and branches on res.result.
            Singleton<NetWork.NetworkManager>.Instance.Send(req, OnCleanItem, OnCleanItem);
        }
        else if (action_type == NobDefine.ItemEquip_Action_Type.BloodStone_Equip)
        {
            req.equip_item = new noblesse.Request.EquipItem();
            req.equip_item.type = (int)action_type;
            req.equip_item.hero_uid = EventLobbyCharacter.Instance.CharacterData.dbIndex;
            // Equip sends the selected character, the stone's inventory id and the slot derived
            // from the type.
            req.equip_item.equip_uid = m_itemData.dataIndex;
            req.equip_item.slot = (int)m_itemData.tableData.type % 1300;

            Singleton<NetWork.NetworkManager>.Instance.Send(req, OnEquipItem, OnEquipItem);
        }
    }
    /// <summary>
    /// On success, closes the panel while action_type is still equip, then updates local data from
    /// the response. The stone is marked as equipped on the returned character and slot and
    /// recorded on that character. Any replaced stone's record is dropped, and the new stone is
    /// removed from the inventory before the lists refresh. On failure, the result name is shown as
    /// a toast.
    /// </summary>
    private void OnEquipItem(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            close();
            LobbyUIManager.Instance.m_lobbyPopupBox.Close();
            Singleton<SoundManager>.Instance.PlayUISound("ui_itemequip");

            EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
            
            // The stone is looked up by the response id before SubtractItemData removes it below.
            // If it is missing, the handler logs and stops, and the lists are not refreshed.
            ItemData itemData = Singleton<WorldData>.Instance.m_playerData.GetItemByDataIndex(NobDefine.INVENTORY_TYPE.Item, res.equip_item.equip_uid);
            if (itemData == null)
            {
                Debuger.LogError("itemData is Null");
                return;
            }

            itemData.slot = res.equip_item.slot;
            itemData.equipedCharDbIndex = res.equip_item.hero_uid;
            itemData.isEquipCharacter = true;
            itemData.isShowEquipEffect = true;

            Singleton<WorldData>.Instance.m_playerData.AddBloodStone(res.equip_item.hero_uid, itemData);
            
            // AlreadyItemData still holds the replaced stone's character and slot from
            // RequestBloodStoneAction.
            if (AlreadyItemData != null)
            {
                // 해제시킨 스톤 장착 여부 수정
                Singleton<WorldData>.Instance.m_playerData.RemoveBloodStone(AlreadyItemData.equipedCharDbIndex, AlreadyItemData.slot);
            }

            Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.Item, res.equip_item.equip_uid);
            EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(false);
            EventLobbyCharacter.Instance.OnClickCharSlot(EventLobbyCharacter.Instance.m_charScrollUI.GetCharacterSlotPos(EventLobbyCharacter.Instance.CharacterData.dbIndex).gameObject);
            if (AlreadyItemData != null)
            {
                // After a replacement, the slot of the newly equipped stone is selected.
                // AlreadyItemData is cleared so a later equip starts without a replaced stone.
                EventLobbyCharacter.Instance.OnClickItemSlot(EventLobbyCharacter.Instance.GetStoneChipsPos(itemData));
                AlreadyItemData = null;
            }
        }
        else
        {
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    /// <summary>
    /// Only success is handled. The stone's record is removed from the character, and m_itemData is
    /// reused as the inventory entry with the response id, amount 1 and no owner before it is
    /// added.
    /// </summary>
    private void OnCleanItem(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            close();
            LobbyUIManager.Instance.m_lobbyPopupBox.Close();
            Singleton<SoundManager>.Instance.PlayUISound("ui_itemrelease");
            EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();

            //해제
            Singleton<WorldData>.Instance.m_playerData.RemoveBloodStone(res.equip_item.hero_uid, res.equip_item.slot);

            //인벤토리 추가 
            m_itemData.dataIndex = res.equip_item.equip_uid;
            m_itemData.amount = 1;
            m_itemData.equipedCharDbIndex = 0;
            m_itemData.isEquipCharacter = false;
            Singleton<WorldData>.Instance.m_playerData.AddItemData(m_itemData);
            
            EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(false);
            EventLobbyCharacter.Instance.OnClickCharSlot(EventLobbyCharacter.Instance.m_charScrollUI.GetCharacterSlotPos(EventLobbyCharacter.Instance.CharacterData.dbIndex).gameObject);
        }
    }

    /// <summary>
    /// Returns the new stone's summed stat minus that of the first same-slot item on the character
    /// where both sums are nonzero. It returns 0 when the character has no items, when no item
    /// shares the slot, or when either sum is zero; 0 hides the arrow.
    /// </summary>
    private float CompareStat(ItemData itemData, NobDefine.CHAR_STAT_TYPE type)
    {
        CharData curCharData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EventLobbyCharacter.Instance.CharacterData.dbIndex);
        int slot = (int)itemData.tableData.type % 1300;

        if (curCharData.itemDataList == null || curCharData.itemDataList.Count == 0)
            return 0f;

        for (int i = 0; i < curCharData.itemDataList.Count; ++i)
        {
            // 비교대상?
            if (slot == curCharData.itemDataList[i].slot)
            {
                float setValue = itemData.GetSumStat(type);
                float curValue = curCharData.itemDataList[i].GetSumStat(type);

                if (!setValue.Equals(0f) && !curValue.Equals(0f))
                    return setValue - curValue;
            }
        }
        return 0f;
    }

    /// <summary>
    /// Requests the opposite of the stone's current lock state. Inventory type 2 is sent as it
    /// stands, and only a success callback is passed.
    /// </summary>
    public void StartBloodStoneLock()
    {
        noblesse.Request req = new noblesse.Request();

        req.command = noblesse.Request.Command.ITEM_LOCK;
        req.item_lock = new noblesse.Request.ItemLock();
        req.item_lock.inven_type = 2;
        req.item_lock.item_uid = m_itemData.dataIndex;
        req.item_lock.is_lock = !m_itemData.isLock;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnBloodStoneLock);
    }

    private void OnBloodStoneLock(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            // The label, lock icon and local lock flag follow the state returned by the server,
            // not the one requested.
            string text = res.item_lock.is_lock ?"UiText_597" : "UiText_598";
            m_button4.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText(text);
            m_button4.transform.FindChild("lock").gameObject.SetActive(res.item_lock.is_lock ? true : false);
            Singleton<WorldData>.Instance.m_playerData.SetItemLockData(NobDefine.INVENTORY_TYPE.Item, res.item_lock.item_uid, res.item_lock.is_lock);
            EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(false);
        }
    }

    /// <summary>
    /// Hides the panel directly instead of calling close, so close's mode-dependent lobby resets do
    /// not run. The lobby is then switched to blood stone sell mode.
    /// </summary>
    void OnClickBtnSell()
    {
        NGUITools.SetActive(m_transform.gameObject, false);
        EventLobbyCharacter.Instance.Type_ItemAction = NobDefine.ItemActionType.SELL;
        EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.BloodStone_Sell);
        EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
    }


    private ItemData m_itemData;
    /// <summary>
    /// The stone already in the target slot. RequestBloodStoneAction sets it, and OnEquipItem uses
    /// it and then clears it.
    /// </summary>
    private ItemData AlreadyItemData;

    private Transform       m_transform;
    private UILabel         m_title;
    private UILabel         m_name;
    private UILabel         m_setValue;
    private SlotData        m_slotData;

    private NoblessButton   m_button1;
    private NoblessButton   m_button2;
    private NoblessButton   m_button3;
    private NoblessButton   m_button4;
    private NoblessButton   m_buttonX;

    /// <summary>
    /// Parallel lists that Init fills with five entries each.
    /// </summary>
    private List<UILabel>   itemOptionList = new List<UILabel>();
    private List<UISprite> list_updown = new List<UISprite>();

    /// <summary>
    /// Set by setData; it picks the branch taken in close, RequestBloodStoneAction and
    /// StartEquipItem.
    /// </summary>
    private NobDefine.ItemEquip_Action_Type action_type;
}
