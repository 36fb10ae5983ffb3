/*
 * Runs a screen that turns one owned character into a new one for a grade-based price in one stone
 * currency plus gold. Init finds child widgets by fixed paths, clones one slot prefab for the
 * target and one for the stone cost, wires the buttons and hides the object. Show clears every
 * field, refreshes the three stone counters and then either draws the given character or asks
 * EventLobbyCharacter to refresh its convert slots. Draw stores the chosen character and caches
 * whether stone and gold are enough. OnClickConvert reads that cache and may raise a confirm box
 * whose confirm calls SendStartConvert. ReceiveStartConvert applies the server reply and ends with
 * Show(null).
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;

/// <summary>
/// Character convert
/// </summary>
public class OnCharacterConvert : MonoBehaviour
{
    /// <summary>
    /// This component's Transform
    /// </summary>
    private Transform m_transform;
    /// <summary>
    /// Invenkory's Object
    /// </summary>
    private UnityEngine.Object objectPath;
    /// <summary>
    /// Invenkory's Slot
    /// </summary>
    private GameObject slotObj;
    /// <summary>
    /// Transform
    /// </summary>
    private Transform m_targetInfo;
    /// <summary>
    /// Target Slot
    /// </summary>
    private SlotData m_targetSlot;
    /// <summary>
    /// Target stone Slot
    /// </summary>
    private SlotData m_targetStoneSlot;
    /// <summary>
    /// Target default status
    /// </summary>
    private OnDefaultStat m_targetStat;
    /// <summary>
    /// Target name
    /// </summary>
    private UILabel m_lbTargetName;

    /// <summary>
    /// Material Transform
    /// </summary>
    private Transform m_materialInfo;
    /// <summary>
    /// Material Slot
    /// </summary>
    private SlotData m_materialSlot;

    /// <summary>
    /// Attack stone count
    /// </summary>
    private UILabel m_lbAttackStoneCount; 
    /// <summary>
    /// Defence stone count
    /// </summary>
    private UILabel m_lbDefenceStoneCount; 
    /// <summary>
    /// Recovery stone count
    /// </summary>
    private UILabel m_lbRecoveryStoneCount;

    /// <summary>
    /// Rank
    /// </summary>
    private UISprite m_spRank;

    /// <summary>
    /// Help
    /// </summary>
    private NoblessButton m_btnHelp;
    /// <summary>
    /// Convert button
    /// </summary>
    private NoblessButton m_btnConvert;
    /// <summary>
    /// Convert Price
    /// </summary>
    private UILabel m_lbConvertPrice;

    /// <summary>
    /// CharData material wants to convert.
    /// </summary>
    private CharData m_convertCharData;

    /// <summary>
    /// Set by Draw and read by OnClickConvert, so they reflect the player's currency at the time of
    /// the last Draw call.
    /// </summary>
    private bool IsEnoughStone;
    private bool isEnoughGold;

    /// <summary>
    /// Accesses m_convertCharData
    /// </summary>
    public CharData ConvertCharData
    {
        // Holds the character Draw last stored, or null after Show clears it; OnClickConvert and
        // ReceiveStartConvert both read the field behind this property.
        get
        {
            return m_convertCharData;
        }
        set
        {
            m_convertCharData = value;
        }
    }

    /// <summary>
    /// Initialize OnCharacterConvert
    /// </summary>
    public void Init()
    {
        // The slot prefab is loaded once and instantiated twice below; slotObj is reused, so after
        // Init it refers to the material slot.
        objectPath = ResourcesLoader.Load("UI/Common/Slot");
        m_transform = transform;

        // InitSlot
        m_targetInfo = m_transform.FindChild("BG_1");
        // The target slot is parented under BG_1 and placed where the BG_1/Default placeholder
        // sits; localScale is reset because Unity keeps world scale when the parent changes.
        slotObj = Instantiate(objectPath) as GameObject;
        slotObj.transform.parent = m_targetInfo;
        slotObj.transform.localPosition = m_transform.FindChild("BG_1/Default").transform.localPosition;
        slotObj.transform.localScale = Vector3.one;
        m_targetSlot = slotObj.GetComponent<SlotData>();
        // Passed a null receiver, unlike the clickable material slots on the evolution screen,
        // which pass a receiver and a method name.
        m_targetSlot.Init(true, null, "empty");
        // TargetStatus
        m_targetStat = m_transform.FindChild("BG_1/DefaultStat").GetComponent<OnDefaultStat>();
        m_targetStat.Init();
        // TargetName
        m_lbTargetName = m_transform.FindChild("BG_1/name").GetComponent<UILabel>();

        // InitSlot
        m_materialInfo = m_transform.FindChild("BG_2");
        slotObj = Instantiate(objectPath) as GameObject;
        slotObj.transform.parent = m_materialInfo;
        slotObj.transform.localPosition = m_transform.FindChild("BG_2/Default").transform.localPosition;
        slotObj.transform.localScale = Vector3.one;
        m_materialSlot = slotObj.GetComponent<SlotData>();
        m_materialSlot.Init(true, null, "empty");

        //Stone Inventory
        m_lbAttackStoneCount = m_transform.FindChild("BG_StoneInven/Stone_Attack/value").GetComponent<UILabel>();
        m_lbDefenceStoneCount = m_transform.FindChild("BG_StoneInven/Stone_Defence/value").GetComponent<UILabel>();
        m_lbRecoveryStoneCount = m_transform.FindChild("BG_StoneInven/Stone_Health/value").GetComponent<UILabel>();

        //Rank Sprite
        m_spRank = m_transform.FindChild("BG_Sucmsg/star").GetComponent<UISprite>();

        //Help Button
        m_btnHelp = m_transform.FindChild("btnHelp").GetComponent<NoblessButton>();
        // setMethod binds by method name on this gameObject, so ShowHelpUI and OnClickConvert are
        // reached only through these strings and renaming them silently disconnects the buttons.
        m_btnHelp.setMethod(gameObject, "ShowHelpUI");

        NGUITools.SetActive(gameObject, false);

        //엎어치기 버튼 및 가격
        m_lbConvertPrice = m_transform.FindChild("BG_NeedGold/value").GetComponent<UILabel>();
        m_btnConvert = m_transform.FindChild("Btn_Convert").GetComponent<NoblessButton>();
        m_btnConvert.setMethod(gameObject, "OnClickConvert");

        // Init leaves the screen hidden; only Show activates it.
        transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Draw UI
    /// </summary>
    public void Draw(CharData charData, bool isChangeConvertData = false)
    {   
        // A null character returns before anything is drawn, leaving whatever Show already
        // cleared.
        if (charData == null)
        {
            return;
        }

        // Only Show passes true, so the lobby convert slots are refreshed once per opening before
        // this character is marked as selected in the scroll list.
        if (isChangeConvertData)
        {
            EventLobbyCharacter.Instance.ConvertSlotUpdate();
        }

        // Select
        EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(charData.dbIndex, true, true);
        // Set material char
        m_convertCharData = charData;

        m_targetSlot.SetCharData(charData);
        // TargetStat        
        m_targetStat.Set(charData, "EFB720FF");
        // TargeName
        m_lbTargetName.text = charData.tableData.name;
        // The cost row is looked up by the character's coIndex; its evolIndex is the item type of
        // the stone this character's conversion consumes.
        NobTableData.CharCostTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);
        ItemData itemData = new ItemData(data.evolIndex);
        int convertGold = 0;
        // The grade picks both prices; for example value 4 takes GRADE_4_STONE stones and
        // GARDE_4_GOLD gold. A grade outside 3 to 6 keeps convertGold at 0, so the gold check
        // below compares against zero and the stone amount is whatever the ItemData constructor
        // set.
        if (charData.tableData.value == 3)
        {
            itemData.amount = NobDefine.CharacterConvertPrice.GRADE_3_STONE;
            convertGold = NobDefine.CharacterConvertPrice.GARDE_3_GOLD;
        }
        else if (charData.tableData.value == 4)
        {
            itemData.amount = NobDefine.CharacterConvertPrice.GRADE_4_STONE;
            convertGold = NobDefine.CharacterConvertPrice.GARDE_4_GOLD;
        }
        else if (charData.tableData.value == 5)
        {
            itemData.amount = NobDefine.CharacterConvertPrice.GRADE_5_STONE;
            convertGold = NobDefine.CharacterConvertPrice.GARDE_5_GOLD;
        }
        else if (charData.tableData.value == 6)
        {
            itemData.amount = NobDefine.CharacterConvertPrice.GRADE_6_STONE;
            convertGold = NobDefine.CharacterConvertPrice.GARDE_6_GOLD;
        }

        // The material slot shows the required stone; SetItemEnoughAmountCheck receives true when
        // the owned count of that stone type reaches the required amount.
        m_materialSlot.SetItemData(itemData, false, false, true);
        m_materialSlot.SetItemEnoughAmountCheck(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(itemData.tableData.type) >= itemData.amount);

        // The sprite name is built from the grade, so value 5 gives "Rank05"; MakePixelPerfect
        // then sizes the sprite to its source image.
        m_spRank.spriteName = "Rank0" + m_convertCharData.tableData.value;
        m_spRank.MakePixelPerfect();

        // Same comparison as the slot check above, cached so OnClickConvert can decide without
        // reading currency again.
        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(itemData.tableData.type) >= itemData.amount)
        {
            IsEnoughStone = true;
        }
        else
        {
            IsEnoughStone = false;
        }

        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) >= convertGold)
        {
            isEnoughGold = true;
        }
        else
        {
            isEnoughGold = false;
        }

        // The price label is set last; Show has already put "0" there for the case where no
        // character is drawn.
        m_lbConvertPrice.text = Util.NumToCommaStr(convertGold);
    }

    /// <summary>
    /// Show Convert UI
    /// </summary>
    public void Show(CharData charData)
    {
        // Everything from a previous selection is cleared first, so a later early return in Draw
        // leaves an empty screen rather than stale data.
        m_targetSlot.Reset();
        m_targetStat.Reset();
        m_materialSlot.Reset();
        m_lbTargetName.text = string.Empty;
        m_convertCharData = null;
        EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
        // The lobby is switched to convert mode before any slot refresh below.
        EventLobbyCharacter.Instance.CharSlotActionType = NobDefine.CharSlot_ActionType.Convert;

        // The three stone counters are refreshed only here, which is why ReceiveStartConvert calls
        // Show(null) after changing currency.
        m_lbAttackStoneCount.text = Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_EvolveATK));
        m_lbDefenceStoneCount.text = Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_EvolveDEF));
        m_lbRecoveryStoneCount.text = Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_EvolveSUP));

        m_lbConvertPrice.text = "0";

        // With a character, Draw(charData, true) performs ConvertSlotUpdate; without one it is
        // called here, so each path refreshes the convert slots exactly once.
        if (charData != null)
        {
            Draw(charData, true);
        }
        else
        {
            EventLobbyCharacter.Instance.ConvertSlotUpdate();
        }

        // Activation comes last, after all labels and slots hold their new values.
        transform.gameObject.SetActive(true);
    }

    /// <summary>
    /// Show help popup
    /// </summary>
    private void ShowHelpUI()
    {
        Util.CafeLinkHelp((int)NobDefine.CAFE_LINK_TAP_MENU.GAME_INFO, (int)NobDefine.CAFE_LINK_GAME_INFO_TAP_MENU.CHAR_CONVERT);
    }


    /// <summary>
    /// 컨버트 시작 버튼 클릭
    /// </summary>
    private void OnClickConvert()
    {
        // Checks run in a fixed order and the first match returns. Blocking cases come first: no
        // character selected, character in a deck (a one-button box that only closes), too few
        // stones, or too little gold (the lack-goods popup). The cases after that are warnings
        // whose confirm button calls SendStartConvert by name, so only the first warning applies;
        // a character with transLv 2 and equipped items shows only UiText_289.
        if (m_convertCharData == null)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_286"));
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(m_convertCharData.dbIndex))
        {
            CommonMsgBox.ShowMsgBox(ButtonType.ONEBUTTON, LanguageManager.GetText("UiText_287"), (int)NobDefine.COMMONMSG_TITLE_TEXT.WARNING, null, "CloseWindow", null, "CloseWindow", UIWidget.Pivot.Center);
            return;
        }

        if (!IsEnoughStone)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_288"));
            return;
        }

        if (!isEnoughGold)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
            return;
        }

        if (m_convertCharData.transLv > 0)
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_289"), (int)NobDefine.COMMONMSG_TITLE_TEXT.WARNING, gameObject, "SendStartConvert", null, "CloseWindow", UIWidget.Pivot.Center);
            return;
        }

        if (m_convertCharData.str > 0)
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_290"), (int)NobDefine.COMMONMSG_TITLE_TEXT.WARNING, gameObject, "SendStartConvert", null, "CloseWindow", UIWidget.Pivot.Center);
            return;
        }
        // Any single skill with enchant above zero is enough to raise the enchant warning.
        Dictionary<NobDefine.SKILL_TYPE, SkillData>.Enumerator e = m_convertCharData.skillDic.GetEnumerator();
        while (e.MoveNext())
        {
            if (e.Current.Value.enchant > 0)
            {
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_291"), (int)NobDefine.COMMONMSG_TITLE_TEXT.WARNING, gameObject, "SendStartConvert", null, "CloseWindow", UIWidget.Pivot.Center);
                return;
            }
        }


        if (m_convertCharData.itemDataList.Count > 0)
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_292"), (int)NobDefine.COMMONMSG_TITLE_TEXT.WARNING, gameObject, "SendStartConvert", null, "CloseWindow", UIWidget.Pivot.Center);
            return;
        }

        // Grades 5 and 6 reach this warning; lower grades fall through to sending directly.
        if (m_convertCharData.tableData.value > 4)
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_293"), (int)NobDefine.COMMONMSG_TITLE_TEXT.WARNING, gameObject, "SendStartConvert", null, "CloseWindow", UIWidget.Pivot.Center);
            return;
        }

        // When no warning applies, the request goes out without a confirm box.
        SendStartConvert();
    }

    /// <summary>
    /// Request character convert
    /// </summary>
    private void SendStartConvert()
    {
        // Both boxes are closed so this method can serve as the confirm callback for either
        // warning source and also as the direct call from OnClickConvert.
        CommonMsgBox.close();
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        Request request = new Request();
        request.command = Request.Command.CONVERT_HERO_STONE;
        request.convert_hero_stone = new Request.ConvertHeroStone();
        request.convert_hero_stone.event_info = new Common.EventQuestAction();

        // event_update is true only when the quest manager returns at least one clear action, and
        // then those actions are appended to the request.
        List<Common.EventQuestAction.UpdateAction> list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_CONVERT);

        if (list.Count == 0)
        {
            request.convert_hero_stone.event_info.event_update = false;
        }
        else
        {
            request.convert_hero_stone.event_info.event_update = true;
            request.convert_hero_stone.event_info.update_list.AddRange(list);
        }

        request.convert_hero_stone.hero_uid = m_convertCharData.dbIndex;

        // The same method is passed for both callbacks, so ReceiveStartConvert branches on
        // res.result.
        Singleton<NetWork.NetworkManager>.Instance.Send(request, ReceiveStartConvert, ReceiveStartConvert, true);
    }

    /// <summary>
    /// Received character convert
    /// </summary>
    /// <param name="res">res</param>
    private void ReceiveStartConvert(Response res)
    {
        if (res.result == Response.Result.SUCCESS)
        {
            // The removed character is identified by the server's delete_uid, and gold drops by
            // the server-reported use_money rather than the price shown in the label.
            Singleton<WorldData>.Instance.m_playerData.RemoveCharData(res.convert_hero_stone.delete_uid);
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Gold, -res.convert_hero_stone.use_money);

            //속성에 따른 전환석 소모
            NobDefine.ITEM_TYPE EvolType = (NobDefine.ITEM_TYPE)(m_convertCharData.tableData.mainType == NobDefine.CHAR_TYPE.OFFENSE ? 1202 : m_convertCharData.tableData.mainType == NobDefine.CHAR_TYPE.DEFENSE ? 1203 : 1204);
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(EvolType, -res.convert_hero_stone.use_stone);

            //new hero generate
            CharData hero = new CharData(res.convert_hero_stone.new_hero);
            // The new hero is built from the server record and registered under its own db index.
            Singleton<WorldData>.Instance.m_playerData.AddCharData(hero.dbIndex, hero, true);
            
            //연출
            PopupGacha.instance.Show();
            PopupGacha.instance.CharConvert(null, hero.tableData);

            // A system chat message is sent only when the new hero's grade is above
            // LIMIT_SYSTEM_MESSAGE_GRADE.
            if (hero.tableData.value > NobDefine.Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
            {
                //메시지 출력
                Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(NobDefine.CHAT_GETPAPH.Character_Convert, true, hero.tableIndex, null, string.Empty);
            }

            // The lobby's current character becomes the new hero before Show(null) clears this
            // screen and refreshes the counters.
            EventLobbyCharacter.Instance.CharacterData = hero;
            Show(null);
        }
        else
        {
            // Any non-success result is shown as the enum name of the result.
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }
}
