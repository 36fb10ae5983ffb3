/*
 * Drives the character awakening panel: the user picks one of two awakened forms of a character,
 * and the panel asks the server to awaken into it. Init builds three preview slots and wires
 * buttons, and must run before Draw, which fills the slots, names and costs. A click on a preview
 * slot stores the chosen form in SelectAwakenIndex. RequestAwakePopup then checks the selection,
 * skill materials, stones and gold in that order before a confirmation popup calls StartAwaken.
 * OnAwaken handles both success and failure replies; on success it updates currency, swaps the
 * character's table data and clears the panel.
 */
using UnityEngine;
using NobDefine;
using NetWork;
using System.Collections.Generic;

public class OnCharacterAwaken : MonoBehaviour {

    private Transform m_transform;
    /// <summary>
    /// Shows the character being awakened itself, not an awakened form.
    /// </summary>
    private SlotData m_Main_AwakenSlot;
    private UILabel m_lbMainName;
    /// <summary>
    /// Previews the form from tableData.wakeIndex1, which OnAwakenCharacterInfo also pairs with the
    /// PVP info button.
    /// </summary>
    private SlotData m_PVP_AwakenSlot;
    private UILabel m_lbPvpName;
    /// <summary>
    /// Previews the form from tableData.wakeIndex2, paired with the PVE info button.
    /// </summary>
    private SlotData m_PVE_AwakenSlot;
    private UILabel m_lbPveName;

    private UILabel m_lbAwakenCharacter_Tip;

    /// <summary>
    /// Selection marker; OnClickSlot reparents it under whichever slot was clicked, so it moves
    /// between slots instead of being duplicated.
    /// </summary>
    private GameObject m_Check;
    private UISprite m_spArrow_PVE;
    private UISprite m_spArrow_PVP;

    private NoblessButton m_btnHelp;
    private NoblessButton m_btnInfo_PVE;
    private NoblessButton m_btnInfo_PVP;

    /// <summary>
    /// This label and m_lbCurGold show the player's current holdings, while m_lbAwakenStone and
    /// m_lbAwakenGold show the cost of one awakening.
    /// </summary>
    private UILabel m_lbCurAwakeStone;
    private UILabel m_lbCurGold;

    private NoblessButton m_btn_awaken;
    private UILabel m_lbAwakenStone;
    private UILabel m_lbAwakenGold;


    /// <summary>
    /// dbIndex of the character being awakened; it is sent as hero_uid and is also used after
    /// success to reload the character. A value of 0 makes RequestAwakePopup return without any
    /// message.
    /// </summary>
    private int m_awakenIndex;
    public int AwakenIndex
    {
        get { return m_awakenIndex; }
        set { m_awakenIndex = value; }
    }

    /// <summary>
    /// Table index of the chosen awakened form, sent as select_id; 0 means nothing is chosen, and
    /// both the arrows and the request treat it that way.
    /// </summary>
    private int m_selectAwakenIndex;
    public int SelectAwakenIndex
    {
        get { return m_selectAwakenIndex; }
        set { m_selectAwakenIndex = value; }
    }

    public void Init()
    {
        m_transform = transform;

        // Each placeholder child only supplies a parent, position and scale; createSlot builds a
        // real slot beside it.
        m_Main_AwakenSlot = createSlot(m_transform.FindChild("SelectAwakenCharacter/Slot1").transform);
        m_PVP_AwakenSlot = createSlot(m_transform.FindChild("SelectAwakenCharacter/Slot2").transform);
        m_PVE_AwakenSlot = createSlot(m_transform.FindChild("SelectAwakenCharacter/Slot3").transform);

        m_Check = m_transform.FindChild("SelectAwakenCharacter/SelectCheck").gameObject;
        // Hidden until OnAwakenSetActive sees a non-zero selection.
        m_Check.SetActive(false);
        m_spArrow_PVE = m_transform.FindChild("SelectAwakenCharacter/Arrow_PVE").GetComponent<UISprite>();
        m_spArrow_PVP = m_transform.FindChild("SelectAwakenCharacter/Arrow_PVP").GetComponent<UISprite>();

        m_lbAwakenStone = m_transform.FindChild("SelectAwakenCharacter/AwakeStone/NeedAmount/value").GetComponent<UILabel>();
        m_lbAwakenStone.text = "0";
        m_lbAwakenGold = m_transform.FindChild("SelectAwakenCharacter/GoldStone/NeedAmount/value").GetComponent<UILabel>();
        m_lbAwakenGold.text = "0";

        // Both info buttons call the same handler, which tells them apart by GameObject name, so
        // renaming these children breaks the lookup.
        m_btnInfo_PVE = m_transform.FindChild("SelectAwakenCharacter/BtnInfoPVE").GetComponent<NoblessButton>() as NoblessButton;
        m_btnInfo_PVE.setMethod(gameObject, "OnAwakenCharacterInfo", string.Empty, string.Empty);
        m_btnInfo_PVP = m_transform.FindChild("SelectAwakenCharacter/BtnInfoPVP").GetComponent<NoblessButton>() as NoblessButton;
        m_btnInfo_PVP.setMethod(gameObject, "OnAwakenCharacterInfo", string.Empty, string.Empty);

        m_lbMainName = m_transform.FindChild("SelectAwakenCharacter/LB_MainName").GetComponent<UILabel>();
        m_lbMainName.text = string.Empty;
        m_lbPvpName = m_transform.FindChild("SelectAwakenCharacter/LB_PvpName").GetComponent<UILabel>();
        m_lbPvpName.text = string.Empty;
        m_lbPveName = m_transform.FindChild("SelectAwakenCharacter/LB_PveName").GetComponent<UILabel>();
        m_lbPveName.text = string.Empty;

        m_lbAwakenCharacter_Tip = m_transform.FindChild("SelectAwakenCharacter/Sprite/value").GetComponent<UILabel>();
        m_lbAwakenCharacter_Tip.text = LanguageManager.GetText("00203");

        m_btn_awaken = m_transform.FindChild("Button_Awaken").GetComponent<NoblessButton>() as NoblessButton;
        // The awaken button only opens the validation path, and the network request waits for the
        // confirmation popup.
        m_btn_awaken.setMethod(gameObject, "RequestAwakePopup", string.Empty, string.Empty);

        m_lbCurAwakeStone = m_transform.FindChild("NeedAwakenStone/value").GetComponent<UILabel>();
        m_lbCurGold = m_transform.FindChild("NeedAwakenGold/value").GetComponent<UILabel>();
        m_btnHelp = m_transform.FindChild("IC_Help").GetComponent<NoblessButton>() as NoblessButton;
        m_btnHelp.setMethod(gameObject, "ShowHelpUI", string.Empty, string.Empty);

        // The panel starts hidden and becomes visible only at the end of Draw.
        NGUITools.SetActive(this.transform.gameObject, false);
    }

    public void Draw(CharData charData)
    {
        // A null character leaves the panel exactly as it was, including hidden if Draw has not
        // yet succeeded.
        if (charData == null) return;

        m_lbCurAwakeStone.text = Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_Arousal));
        m_lbCurGold.text = Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold));

        // Puts the shared character list into awaken mode before refreshing its slots and
        // highlighting this character.
        EventLobbyCharacter.Instance.CharSlotActionType = CharSlot_ActionType.Awaken;
        EventLobbyCharacter.Instance.AwakenSlotUpdate();
        EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(charData.dbIndex, true, true);

        AwakenIndex = charData.dbIndex; //서버에 보낼 각성 영웅 인덱스
        // Clears any form chosen for a previously drawn character, so a stale select_id cannot be
        // sent.
        SelectAwakenIndex = 0;

        OnAwakenSetActive();

        m_Main_AwakenSlot.SetCharData(charData);
        // Splits the name at its last space across two lines. For example, for "Dark Knight Prime"
        // the index is 11, giving "Dark Knight", a newline, and Substring(12, 5) = "Prime". A name
        // with no space gets a leading newline, which puts it on the second line.
        int lastLower = charData.tableData.name.LastIndexOf(" ");
        if (lastLower < 0)
        {
            m_lbMainName.text = Util.CombineString("\n", charData.tableData.name);
        }
        else
        {
            m_lbMainName.text = Util.CombineString(charData.tableData.name.Substring(0, lastLower), "\n", charData.tableData.name.Substring((lastLower + 1), charData.tableData.name.Length - (lastLower + 1)));
        }

        // Builds a preview-only CharData for the first awakened form, copying level, str, transLv
        // and improveList so that the slot shows comparable stats.
        CharData awakenSlot1CharData = new CharData(charData.tableData.wakeIndex1);
        awakenSlot1CharData.level = charData.level;
        awakenSlot1CharData.str = charData.str;
        awakenSlot1CharData.transLv = charData.transLv;
        awakenSlot1CharData.improveList = charData.improveList;

        m_PVP_AwakenSlot.SetCharData(awakenSlot1CharData);
        lastLower = awakenSlot1CharData.tableData.name.LastIndexOf(" ");
        if (lastLower < 0)
        {
            m_lbPvpName.text = Util.CombineString("\n", awakenSlot1CharData.tableData.name);
        }
        else
        {
            m_lbPvpName.text = Util.CombineString(awakenSlot1CharData.tableData.name.Substring(0, lastLower), "\n", awakenSlot1CharData.tableData.name.Substring((lastLower + 1),
               awakenSlot1CharData.tableData.name.Length - (lastLower + 1)));
        }

        CharData awakenSlot2CharData = new CharData(charData.tableData.wakeIndex2);
        awakenSlot2CharData.level = charData.level;
        awakenSlot2CharData.str = charData.str;
        awakenSlot2CharData.transLv = charData.transLv;
        awakenSlot2CharData.improveList = charData.improveList;

        m_PVE_AwakenSlot.SetCharData(awakenSlot2CharData);
        lastLower = awakenSlot2CharData.tableData.name.LastIndexOf(" ");
        if (lastLower < 0)
        {
            m_lbPveName.text = Util.CombineString("\n", awakenSlot2CharData.tableData.name);
        }
        else
        {
            m_lbPveName.text = Util.CombineString(awakenSlot2CharData.tableData.name.Substring(0, lastLower), "\n", awakenSlot2CharData.tableData.name.Substring((lastLower + 1),
                awakenSlot2CharData.tableData.name.Length - (lastLower + 1)));
        }

        // Costs are looked up through the current character's coIndex, not through either awakened
        // form.
        NobTableData.CharCostTableData costData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);
        m_lbAwakenStone.text = costData.wakeCount.ToString();
        m_lbAwakenGold.text = Util.NumToCommaStr(costData.wakeGold);

        transform.gameObject.SetActive(true);
    }

    /// <summary>
    /// Highlights the character in the scroll list, then defers all drawing to Draw.
    /// </summary>
    public void Show(CharData charData)
    {
        EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(charData.dbIndex, true, true);
        Draw(charData);
    }

    /// <summary>
    /// Recomputes the arrows and the check mark from SelectAwakenIndex alone. The arrow that
    /// matches the selected form's wakenType turns yellow; with no selection both arrows are gray
    /// and the marker is hidden.
    /// </summary>
    public void OnAwakenSetActive()
    {
        bool b = SelectAwakenIndex == 0 ? false : true;

        if (b)
        {
            NobTableData.CharTableData tdata = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(SelectAwakenIndex);
            m_spArrow_PVE.color = tdata.wakenType.Equals(AWAKE_TYPE.PVE_Awaken) ? Color.yellow : Color.gray;
            m_spArrow_PVP.color = tdata.wakenType.Equals(AWAKE_TYPE.PVP_Awaken) ? Color.yellow : Color.gray;
        }
        else
        {
            m_spArrow_PVE.color = Color.gray;
            m_spArrow_PVP.color = Color.gray;
        }

        m_Check.SetActive(b);
    }

    /// <summary>
    /// Instantiates the shared slot prefab as a sibling of the placeholder at the same local
    /// position and scale. Init wires its clicks back to OnClickSlot on this object.
    /// </summary>
    SlotData createSlot(Transform tr)
    {
        Object prefabObject = ResourcesLoader.Load("UI/Common/Slot");
        GameObject slotObject = Instantiate(prefabObject) as GameObject;
        slotObject.transform.parent = tr.parent;
        slotObject.transform.localPosition = tr.localPosition;
        slotObject.transform.localScale = tr.localScale;

        SlotData slotData = slotObject.GetComponent<SlotData>();
        
        slotData.Init(true, gameObject, "OnClickSlot");

        return slotData;
    }

    /// <summary>
    /// The checks run from cheapest to costliest: selection, skill enchant state, stones, then
    /// gold. The first failing check shows its message and stops, so the confirmation popup appears
    /// only when every check passes.
    /// </summary>
    void RequestAwakePopup()
    {
        if (AwakenIndex == 0)
        {
            // 각성할 무기가 선택되어 있지 않습니다.
            return;
        }

        if (SelectAwakenIndex == 0)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00199");
            return;
        }

        // Re-reads the character from player data by AwakenIndex, so the checks use its current
        // state rather than the copy passed to Draw.
        CharData characterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(AwakenIndex);
        NobTableData.CharCostTableData costData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(characterData.tableData.coIndex);


        // 각성할수 있는지
        if (EventLobbyCharacter.Instance.IsSkillEnchantFull(characterData) == false)
        {
            // 스킬 재료를 획득해주세요.
            CommonMsgBox.ShowToastMessageByStringKey("00200");
            return;
        }

        // 각성의 돌이 부족합니다.    
        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_Arousal) < costData.wakeCount)
        {
            // The message text is built from a format string and an item-name string, then passed
            // through JosaTranslator.
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_268"))));
            return;
        }

        // 골드가 부족합니다.
        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < costData.wakeGold)
        {
            // 골드를 충전해 주시겠습니까?

            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
            // A gold shortfall opens the lack-of-goods popup, whose own object receives
            // RequestEmptyCurrency, instead of showing a toast.
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
            return;
        }

        string str = LanguageManager.GetText("00198");
        // Confirming this popup calls StartAwaken on this object; closing it sends nothing.
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg, false, this.gameObject, "StartAwaken", str, string.Empty, null, "Close");
    }

    /// <summary>
    /// Builds the HERO_WAKE request from AwakenIndex and SelectAwakenIndex and attaches any
    /// event-quest clears of the hero-wake type.
    /// </summary>
    void StartAwaken()
    {
        noblesse.Request send = new noblesse.Request();
        send.command = noblesse.Request.Command.HERO_WAKE;

        send.hero_wake = new noblesse.Request.HeroWake();
        send.hero_wake.hero_uid = AwakenIndex;
        send.hero_wake.select_id = SelectAwakenIndex;
        send.hero_wake.event_info = new noblesse.Common.EventQuestAction();
        List<noblesse.Common.EventQuestAction.UpdateAction> receiveList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_WAKE);

        // event_update tells the server whether update_list carries entries; with an empty list
        // the flag is false and nothing is added.
        if (receiveList.Count.Equals(0))
        {
            send.hero_wake.event_info.event_update = false;
        }
        else
        {
            send.hero_wake.event_info.event_update = true;
            send.hero_wake.event_info.update_list.AddRange(receiveList);
        }

        // OnAwaken is passed as both callbacks, so it must tell success from failure through
        // res.result.
        Singleton<NetworkManager>.Instance.Send(send, OnAwaken, OnAwaken);
    }

    /// <summary>
    /// On SUCCESS this applies the server's result locally; every other result shows a message and
    /// changes no state.
    /// </summary>
    void OnAwaken(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.Close();

            // Quest progress for hero-wake is counted once per successful awakening.
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_WAKE, 1);
            if (Singleton<NaviManager>.Instance.IsCompleteQuest() == true)
            {
                Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
            }

            CharData characterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(res.hero_wake.hero_uid);

            // Currency is reduced by the amounts the server reports as used, not by the table
            // costs shown in the panel.
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(ITEM_TYPE.Gold, -(int)res.hero_wake.use_money);
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(ITEM_TYPE.Item_Arousal, -(int)res.hero_wake.use_stone);

            // The existing character record is switched in place to the chosen form, so every
            // other holder of this CharData sees the new table data.
            characterData.tableIndex = res.hero_wake.select_id;
            characterData.tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(res.hero_wake.select_id);

            // The skill dictionary is replaced with a new SkillData for each entry in the new
            // form's table, each created with 0 as its second argument, so entries from the old
            // form do not carry over.
            characterData.skillDic = new System.Collections.Generic.Dictionary<SKILL_TYPE, SkillData>();
            foreach (System.Collections.Generic.KeyValuePair<SKILL_TYPE, int> data in characterData.tableData.skillDic)
            {
                SkillData skillData = new SkillData(data.Value, 0);
                characterData.skillDic.Add(data.Key, skillData);
            }

            PopupGacha.instance.Show();
            PopupGacha.instance.CharArousal(null, characterData.tableData as NobTableData.CharTableData);

            // A system chat message is sent only for forms whose table value exceeds
            // Constant.LIMIT_SYSTEM_MESSAGE_GRADE.
            if (characterData.tableData.value > Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
            {
                Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(CHAT_GETPAPH.Character_Awaken, true, characterData.tableIndex);
            }

            EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();

            // Clears the panel so it shows no character or cost after awakening. SelectAwakenIndex
            // is not reset here; the next Draw resets it.
            m_Main_AwakenSlot.Reset();
            m_PVP_AwakenSlot.Reset();
            m_PVE_AwakenSlot.Reset();

            m_lbAwakenGold.text = "0";
            m_lbAwakenStone.text = "0";


            // Assigning the reloaded character back to EventLobbyCharacter passes the updated
            // record on to that class.
            EventLobbyCharacter.Instance.CharacterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(AwakenIndex);

            return;
        }
        // 스킬 재료를 획득해주세요.
        else if (res.result == noblesse.Response.Result.MATERIAL_ERROR)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00200");
        }
        // 각성의 돌이 부족합니다.
        else if (res.result == noblesse.Response.Result.ITEM_COUNT_LACK)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00027");
        }
        // 새로운 무기를 획득하실때 기존 무기는 기본 무기로 돌아갑니다\n무기 레벨은 유지됩니다
        else if (res.result == noblesse.Response.Result.FAIL_SAME_HERO_ALREADY_IN_LIST)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_269"));
        }
        // 완료된 장비가 슬롯에 장착 되어있어 각성할 수 없습니다!
        else if (res.result == noblesse.Response.Result.FAIL_HERO_WAKE_ALREADY_EQUIP)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00201");
        }
        // 골드가 부족합니다.
        else if (res.result == noblesse.Response.Result.MONEY_LACK)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
        }
        // (%s)이(가) 부족합니다
        else if (res.result == noblesse.Response.Result.FAIL_NOT_ENOUGH_WAKE_LIMIT)
        {
            // Uses the same composed message as the client-side stone check in RequestAwakePopup.
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_268"))));
        }
        else
        {
            // Any unlisted result is shown as the enum name itself.
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    void OnClickSlot(GameObject obj)
    {
        // 캐릭터가 없는 슬롯일경우 중지.
        if (obj.GetComponent<SlotData>().GetCharData() == null) return;

        // 각성 캐릭터.
        CharData charData = obj.GetComponent<SlotData>().GetCharData();

        // 각성 가능 캐릭터가 없을경우.
        if (charData.tableData.wakenType == AWAKE_TYPE.Not_Awaken) return;

        // The form's table index, not a database index, is what the server receives as select_id.
        SelectAwakenIndex = charData.tableIndex;

        m_spArrow_PVE.color = charData.tableData.wakenType.Equals(AWAKE_TYPE.PVE_Awaken) ? Color.yellow : Color.gray;
        m_spArrow_PVP.color = charData.tableData.wakenType.Equals(AWAKE_TYPE.PVP_Awaken) ? Color.yellow : Color.gray;

        // Moves the shared marker under the clicked slot, 44 units below its center, and resets
        // its scale after the reparent.
        m_Check.transform.parent = obj.transform;
        m_Check.transform.localPosition = new Vector3(0, -44.0f);
        m_Check.transform.localScale = Vector3.one;

        SetAwakeCharacter();
    }

    /// <summary>
    /// Only defers to OnAwakenSetActive, which redraws the arrows and shows the marker now that a
    /// form is selected.
    /// </summary>
    void SetAwakeCharacter()
    {
        OnAwakenSetActive();
    }

    /// <summary>
    /// Opens a comparison popup between the current character and one awakened form, chosen by the
    /// clicked button's name.
    /// </summary>
    void OnAwakenCharacterInfo(GameObject obj)
    {
        int index = 0;

        ((BoxCollider)EventLobbyCharacter.Instance.m_charScrollUI.m_btnFilter.GetComponent<BoxCollider>()).enabled = false;

        CharData characterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(AwakenIndex);

        // BtnInfoPVP maps to wakeIndex1 and BtnInfoPVE to wakeIndex2, the same pairing Draw uses
        // for the PVP and PVE slots.
        if (obj.name == "BtnInfoPVP") index = characterData.tableData.wakeIndex1;
        else if (obj.name == "BtnInfoPVE") index = characterData.tableData.wakeIndex2;

        // A wake index of 0 returns before any popup is shown, after the filter collider has
        // already been disabled.
        if (index == 0)
        {
            return;
        }

        // Unlike the previews in Draw, this copy does not take improveList from the current
        // character.
        CharData awakenCharData = new CharData(index);
        awakenCharData.transLv = characterData.transLv;
        awakenCharData.level = characterData.level;
        awakenCharData.str = characterData.str;

        CommonMsgBox.instance.ShowAwakeCharInfoPopup(characterData, awakenCharData, new Vector3(-250.0f, -320.0f, 0), false);
    }

    /// <summary>
    /// Opens the help link with the fixed arguments 3 and 8.
    /// </summary>
    private void ShowHelpUI()
    {
        Util.CafeLinkHelp(3,8);
    }
}
