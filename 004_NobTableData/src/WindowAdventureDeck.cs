/*
 * Runs the party-setup screen for the adventure picked on the map. The player moves characters
 * from an inventory scroll into eight party slots and picks a difficulty with the time buttons.
 * The screen shows rewards, conditions and an estimated success rate. Draw loads the condition row
 * for m_CurAdventureIndex and then calls OnClickTime, which loads the difficulty row that
 * CalculeateDraw reads. Each change to the party or the difficulty ends in CalculeateDraw, which
 * recounts the party and refreshes the labels. OnClickEnter checks stamina and party size and
 * sends ADVENTURE_START. Its reply marks the party as away and closes the window.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;
using System.Linq;
using NetWork;

public class WindowAdventureDeck : WindowBase
{
    /// <summary>
    /// Inventory list created from a prefab in UiInit. Draw routes its clicks and presses to
    /// OnClickCharSlot and OnPressCharSlot by method name.
    /// </summary>
    SetCharScrollView m_charScrollView;
    /// <summary>
    /// Character most recently clicked in the inventory list.
    /// </summary>
    CharData m_charData;

    UIScrollView m_partyScrollView;
    UIGrid m_partyGrid;
    /// <summary>
    /// Party slots in grid order. For the current difficulty only the first PartyMax slots are
    /// enabled.
    /// </summary>
    List<SlotData> m_lPartySlots;
    List<CharData> m_lPartyCharDatas;
    UILabel m_lbPartyCount;

    UIGrid m_timeGrid;
    /// <summary>
    /// Difficulty buttons. A button's position in this list plus one is the difficulty it selects.
    /// </summary>
    List<NoblessButton> m_lBtnTimes;

    UILabel m_lbSucessRate;
    UILabel m_lbSucessSumRate;

    List<AdventureRewardItemRenderer> m_lCommonRewardItems;
    List<AdventureRewardItemRenderer> m_lSuccessRewardItems;

    UIGrid m_ConditionGrid;
    List<AdventureConditionTypeItem> m_lConditionItems;

    NoblessButton m_btnEnter;

    UILabel m_lbStem;

    NoblessButton m_btnRegisterDark;

    /// <summary>
    /// Selected difficulty, starting at 1. Draw resets it to 0 and then immediately calls
    /// OnClickTime.
    /// </summary>
    int m_curDifficulty;
    /// <summary>
    /// Number of filled, enabled party slots. CalculeateDraw recomputes it, and OnClickEnter checks
    /// it against PartyMin.
    /// </summary>
    int m_curSlotCount;

    /// <summary>
    /// Row for the current adventure: its condition entries and their type, one reward index per
    /// difficulty, and the success reward index.
    /// </summary>
    NobTableData.AdventureConditionTableData m_curConditionData;
    /// <summary>
    /// Row for the selected difficulty: energy cost, party limits, base success and duration in
    /// hours.
    /// </summary>
    NobTableData.AdventureTableData m_curAdvData;

    public override void UiInit()
    {
        base.UiInit();
        Object obj = ResourcesLoader.Load("UI/Common/CharInvenScrollUI");
        GameObject FilterCharScrollObj = Instantiate(obj) as GameObject;
        FilterCharScrollObj.transform.parent = transform;
        FilterCharScrollObj.transform.localPosition = Vector3.zero;
        FilterCharScrollObj.transform.localScale = Vector3.one;
        m_charScrollView = FilterCharScrollObj.GetComponent<SetCharScrollView>();
        m_charScrollView.Init(4, false);
        m_charScrollView.SetEmptyMessage(string.Empty);
        m_charScrollView.m_FilterNum = 0;
        m_charScrollView.isShowingDisabledStatus = true;

        m_partyScrollView = transform.FindChild("PartyScrollView").GetComponentInChildren<UIScrollView>();
        m_partyGrid = m_partyScrollView.transform.GetComponentInChildren<UIGrid>();
        m_lPartySlots = new List<SlotData>();
        Object resource = ResourcesLoader.Load("UI/Common/Slot");
        // Creates exactly eight slots. Each one is parented under the grid child named Back (i),
        // so the grid needs children Back (0) through Back (7).
        for(int i = 0; i < 8; ++i)
        {
            var slotObj = Instantiate(resource) as GameObject;
            // Lets a drag that starts on a slot scroll the party view.
            slotObj.AddComponent<UIDragScrollView>();
            slotObj.transform.parent = m_partyGrid.transform.FindChild("Back (" + i + ")");
            slotObj.transform.localPosition = Vector3.zero;
            slotObj.transform.localScale = Vector3.one;
            slotObj.AddComponent<ValueComponent>();

            SlotData data = slotObj.GetComponent<SlotData>();
            // A click on a slot calls OnClickDeckSlot on this window.
            data.Init(true, gameObject, "OnClickDeckSlot", false);
            data.Reset();
            m_lPartySlots.Add(data);
        }
        m_lPartyCharDatas = new List<CharData>();
        m_lbPartyCount = transform.FindChild("LabelPartyCount").GetComponentInChildren<UILabel>();

        // Inactive buttons are included too, so hierarchy order fixes which difficulty each button
        // selects.
        m_lBtnTimes = new List<NoblessButton>(transform.FindChild("TimeGrid").GetComponentsInChildren<NoblessButton>(true));
        for(int i = 0; i < m_lBtnTimes.Count; ++i)
        {
            m_lBtnTimes[i].setMethod(gameObject, "OnClickTime", string.Empty, string.Empty);
        }

        m_lbSucessRate = transform.FindChild("SucessGroup/LabelSuccessRate").GetComponentInChildren<UILabel>();
        m_lbSucessSumRate = transform.FindChild("SucessGroup/LabelSuccessSumRate").GetComponentInChildren<UILabel>();

        var trans = transform.FindChild("RewardGroup/commonGrid");
        m_lCommonRewardItems = new List<AdventureRewardItemRenderer>(trans.GetComponentsInChildren<AdventureRewardItemRenderer>(true));
        for(int i = 0; i < m_lCommonRewardItems.Count; ++i){
            m_lCommonRewardItems[i].Init();
        }

        trans = transform.FindChild("RewardGroup/SuccessGrid");
        m_lSuccessRewardItems = new List<AdventureRewardItemRenderer>(trans.GetComponentsInChildren<AdventureRewardItemRenderer>(true));
        for (int i = 0; i < m_lSuccessRewardItems.Count; ++i)
        {
            m_lSuccessRewardItems[i].Init();
        }

        m_ConditionGrid = transform.FindChild("ConditionGroup/Grid").GetComponentInChildren<UIGrid>();
        m_lConditionItems = new List<AdventureConditionTypeItem>(m_ConditionGrid.transform.GetComponentsInChildren<AdventureConditionTypeItem>(true));
        for (int i = 0; i < m_lConditionItems.Count; ++i)
        {
            m_lConditionItems[i].Init();
        }

        m_btnEnter = transform.FindChild("btnEnter").GetComponentInChildren<NoblessButton>();
        m_btnEnter.setMethod(gameObject, "OnClickEnter", string.Empty, string.Empty);

        m_lbStem = m_btnEnter.transform.FindChild("LabelCnt").GetComponent<UILabel>();

        m_btnRegisterDark = transform.FindChild("RegisterDark").GetComponent<NoblessButton>();
        m_btnRegisterDark.IsScaleChange = false;
        m_btnRegisterDark.setMethod(gameObject, "OnDarkClose", string.Empty, string.Empty);

        // The dark overlay starts hidden. A click on it calls OnDarkClose.
        m_btnRegisterDark.gameObject.SetActive(false);
    }

    void OnClickTime(GameObject obj)
    {
        NoblessButton btn = obj.GetComponent<NoblessButton>();
        // Highlights the clicked button and clears the rest. For the match at index i, difficulty
        // becomes i + 1 and common rewards come from RewardIndex[i]. For example, the third button
        // gives difficulty 3 and RewardIndex[2].
        for(int i = 0; i < m_lBtnTimes.Count; ++i)
        {
            var time = m_lBtnTimes[i];
            bool isSelected = time == btn;
            time.GetComponent<UISprite>().spriteName = isSelected ? "BTN_013" : "BTN_012";

            if(isSelected)
            {
                m_curDifficulty = i + 1;
                m_curAdvData = WorldData.Instance.m_tableLoader.GetAdventureTableData(m_curDifficulty);
                SetRewardItems(m_curConditionData.RewardIndex[i], ref m_lCommonRewardItems);
            }
        }
        // The energy cost is shown on the enter button as a negative amount.
        m_lbStem.text = "-" + m_curAdvData.EnergyUse;

        // Success rewards depend only on the adventure, not on the difficulty.
        SetRewardItems(m_curConditionData.SuccessRewardIndex, ref m_lSuccessRewardItems);

        // Slots from index PartyMax onward are disabled. With PartyMax 5, slots 0 to 4 are
        // enabled. A character left in a disabled slot stays there but is skipped by
        // CalculeateDraw and OnClickEnter.
        for(int i = 0; i < m_lPartySlots.Count; ++i)
            m_lPartySlots[i].SetEnableState(m_curAdvData.PartyMax > i);

        CalculeateDraw();
    }

    /// <summary>
    /// Fills the renderers in order from the reward list and hides the rest. With 6 renderers and 4
    /// rewards, items 0 to 3 show and items 4 and 5 hide. Rewards beyond the renderer count are not
    /// shown.
    /// </summary>
    void SetRewardItems(int rewardIdx, ref List<AdventureRewardItemRenderer> items)
    {
        List<NobTableData.RewardTableData> lRewards = WorldData.Instance.m_tableLoader.GetRewardList(rewardIdx);
        int count = Mathf.Min(items.Count, lRewards.Count);
        for(int i = 0; i < count; ++i)
        {
            items[i].Set(lRewards[i]);
            items[i].gameObject.SetActive(true);
        }

        for(int i = count; i < items.Count; ++i)
        {
            items[i].gameObject.SetActive(false);
        }
    }

    void OnClickDeckSlot(GameObject obj)
    {
        SlotData slot = obj.GetComponent<SlotData>();

        // A filled slot loses its character, and that character's mark in the inventory list is
        // cleared by db index. A click on an empty slot only recomputes.
        if(slot.GetCharData() != null)
        {
            m_charScrollView.SetSlotClick(slot.GetDBIndex() , false);
            slot.Reset();
        }

        CalculeateDraw();
    }

    void OnClickCharSlot(GameObject obj)
    {
        SlotData slot = obj.GetComponent<SlotData>();

        m_charData = slot.GetCharData();

        // A character already away on an adventure is rejected with a toast.
        if(m_charData.goingAventure)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5595");
            return;
        }

        // Only one character per groupIndex may be in the party. The server reports the same rule
        // as CHARACTER_ALREADY_ADVENTURE.
        bool equal = IsEqualGroupIndex(m_charData.tableData.groupIndex);
        if(equal)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5562");
            return;
        }
        else
        {
            // Puts the character into the first empty, enabled slot. If every enabled slot is
            // full, nothing is added and no message appears, though the labels are still
            // recomputed.
            for (int i = 0; i < m_lPartySlots.Count; ++i)
            {
                if (m_lPartySlots[i].GetCharData() == null && m_lPartySlots[i].GetEnableState() == true)
                {
                    // Marks the character as selected in the inventory list by its db index.
                    m_charScrollView.SetSlotClick(m_charData.dbIndex, true);
                    m_lPartySlots[i].SetCharData(m_charData, false, false, false);
                    break;
                }
            }
        }

        CalculeateDraw();
    }

    void OnPressCharSlot(GameObject obj)
    {
        var data = obj.GetComponent<SlotData>().GetCharData();
        // Turns off the filter button's collider before showing the info popup for the pressed
        // character.
        m_charScrollView.m_btnFilter.GetComponent<BoxCollider>().enabled = false;
        CommonMsgBox.instance.ShowCharInfoPopup(data);
    }

    /// <summary>
    /// Checks every party slot, including disabled ones, for a character with the given groupIndex.
    /// </summary>
    bool IsEqualGroupIndex(int groupIndex)
    {
        for (int i = 0; i < m_lPartySlots.Count; ++i)
        {
            var charData = m_lPartySlots[i].GetCharData();
            if(charData != null && charData.tableData.groupIndex == groupIndex)
            {
                return true;
            }
        }
        return false;
    }

    protected override void Draw()
    {
        // Re-arms the enter button, which OnClickEnter disables on every press.
        m_btnEnter.GetComponent<BoxCollider>().enabled = true;

        // Rebuilds the inventory list with this window as the click and press target, then clears
        // all selection marks.
        m_charScrollView.UpdateMyCharSlotData(gameObject, "OnClickCharSlot", "OnPressCharSlot", false, false);
        m_charScrollView.CharacterSlotCheckOFF();

        base.Draw();

        // Clears state from the previous session before reading the adventure chosen on the map.
        m_curSlotCount = 0;
        m_curDifficulty = 0;
        m_curAdvData = null;
        m_curConditionData = null;

        // WindowAdventureMap sets m_CurAdventureIndex just before it opens this window.
        m_curConditionData = WorldData.Instance.m_tableLoader.GetAdventureConditionTableData(WorldData.Instance.m_rankData.m_CurAdventureIndex);

        for (int i = 0; i < m_lPartySlots.Count; ++i)
        {
            m_lPartySlots[i].Reset();
        }

        // Each ConditionIndex entry drives the condition item at the same position, and a zero
        // entry hides its item. DbIdx and ConditionIdx are zeroed first so that nothing from an
        // earlier party lingers.
        for (int i = 0; i < m_curConditionData.ConditionIndex.Count; ++i)
        {
            int conditionIdx = m_curConditionData.ConditionIndex[i];

            m_lConditionItems[i].DbIdx = 0;
            m_lConditionItems[i].ConditionIdx = 0;
            if (conditionIdx != 0)
            {
                m_lConditionItems[i].SetData(m_curConditionData.ConditionType, conditionIdx);
                m_lConditionItems[i].gameObject.SetActive(true);
            }
            else
            {
                m_lConditionItems[i].gameObject.SetActive(false);
            }
        }
        m_charScrollView.CharacterSlotCheckOFF();
        m_charScrollView.GoingAdventureIconActive();

        // Selecting the first button sets difficulty 1, loads its row and enables its slots. That
        // row has to exist before CalculeateDraw runs.
        OnClickTime(m_lBtnTimes[0].gameObject);
        CalculeateDraw();

        // Scrolls both the party list and the inventory list back to their start.
        m_partyScrollView.SetDragAmount(0f, 0f, false);
        m_charScrollView.m_scrollView.SetDragAmount(0f, 0f, false);
    }

    public void OnCharacterScrollFilter()
    {
        m_charScrollView.GoingAdventureIconActive();
    }

    void CalculeateDraw()
    {
        // Condition matches are rebuilt from nothing on every call.
        for (int i = 0; i < m_lConditionItems.Count; ++i)
        {
            m_lConditionItems[i].DbIdx = 0;
        }
        int charScore = 0;
        m_curSlotCount = 0;

        for (int i = 0; i < m_lPartySlots.Count; ++i)
        {
            var slot = m_lPartySlots[i];
            if (slot.GetCharData() != null && slot.GetEnableState() == true)
            {
                m_curSlotCount += 1;

                CharData tmpData = slot.GetCharData();
                // Each character scores its level times 10. It gains 500 more if PVE awakened and
                // 1000 more if it fills a still-unmatched condition item.
                charScore += tmpData.level * 10;
                if (tmpData.tableData.wakenType == NobDefine.AWAKE_TYPE.PVE_Awaken)
                {
                    charScore += 500;
                }

                NobTableData.AdventureConditionTableData.CONDITION_TYPE curCondition = m_curConditionData.ConditionType;
                // For Char conditions the key is the group index. Otherwise the key is mainType *
                // 100 + subType, so mainType 2 and subType 3 give 203.
                int conditionIdx = curCondition == NobTableData.AdventureConditionTableData.CONDITION_TYPE.Char ?
                    tmpData.tableData.groupIndex : (int)tmpData.tableData.subType + (int)tmpData.tableData.mainType * 100;

                for (int j = 0; j < m_lConditionItems.Count; ++j )
                {
                    AdventureConditionTypeItem item = m_lConditionItems[j];

                    // Each condition item can be claimed once, and each character claims at most
                    // one item.
                    if (item.DbIdx == 0 && item.ConditionIdx == conditionIdx)
                    {
                        item.DbIdx = tmpData.dbIndex;
                        charScore += 1000;
                        break;
                    }
                }
            }
        }

        // [-] ends an NGUI colour tag. Below PartyMin, a red tag is put in front of the whole
        // label.
        m_lbPartyCount.text = m_curSlotCount + "[-] (" + m_curAdvData.PartyMin + "~" + m_curAdvData.PartyMax + ")";
        if (m_curSlotCount < m_curAdvData.PartyMin)
        {
            m_lbPartyCount.text = "[FF0000FF]" + m_lbPartyCount.text;
        }

        // Success is stored in hundredths of a percent, so 3000 shows as 30%.
        m_lbSucessRate.text = m_curAdvData.Success / 100 + "%";
        // Worked example: characters of level 50, 40 and 30 give 1200. One PVE awakening adds 500
        // and one condition match adds 1000, for 2700. Integer division gives 2700 * 3 / 8 = 1012,
        // and adding Success 3000 gives 4012.
        int sumRate = (charScore * m_curSlotCount / 8) + m_curAdvData.Success;
        // The value is capped at 10000, so at most 100% is shown. The integer division by 100
        // drops fractions first, so 4012 shows as 40%.
        m_lbSucessSumRate.text = Mathf.FloorToInt(Mathf.Min(sumRate, 10000) / 100) + "%";
    }

    bool SetCondition(CharData data)
    {
        return false;
    }

    void RemoveContidion(int dbIndex)
    {
        for (int i = 0; i < m_lConditionItems.Count; ++i)
        {
            AdventureConditionTypeItem item = m_lConditionItems[i];

            if (item.DbIdx == dbIndex)
            {
                item.DbIdx = 0;
                break;
            }
        }
    }

    int CalculeateRate(CharData data)
    {

        return 0;
    }

    void OnClickEnter()
    {
        // Disabled to block repeat presses. It is re-enabled on each local rejection below, on a
        // server failure, or by the next Draw.
        m_btnEnter.GetComponent<BoxCollider>().enabled = false;
        // If Stamina_Story is below EnergyUse, this window closes and the lack-of-goods popup
        // opens for that currency.
        if (WorldData.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story).curCount < m_curAdvData.EnergyUse)
        {
            LobbyUIManager.Instance.CloseWindow();
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Stamina_Story;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
            m_btnEnter.GetComponent<BoxCollider>().enabled = true;
        }
        else if(m_curSlotCount < m_curAdvData.PartyMin)
        {
            // Too few party members for PartyMin.
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_5598"), null, "CloseWindow");
            m_btnEnter.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            // Sends the difficulty, the condition row's tableIndex, and the db indices of filled,
            // enabled slots in slot order.
            noblesse.Request req = new noblesse.Request();
            req.command = noblesse.Request.Command.ADVENTURE_START;
            req.adventure_start = new noblesse.Request.AdventureStart();
            req.adventure_start.adventure_difficulty = m_curDifficulty;
            req.adventure_start.adventure_index = m_curConditionData.tableIndex;
            for (int i = 0; i < m_lPartySlots.Count; ++i)
            {
                SlotData slot = m_lPartySlots[i];
                if (slot.GetCharData() != null && slot.GetEnableState() == true)
                {
                    req.adventure_start.character_list.Add(slot.GetDBIndex());
                }
            }

            NetworkManager.Instance.Send(req, OnReciveAdventureStart, null);
        }
    }

    void OnReciveAdventureStart(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            // Marks each character that was sent as away, so OnClickCharSlot rejects it from then
            // on.
            for (int i = 0; i < m_lPartySlots.Count; ++i )
            {
                SlotData slot = m_lPartySlots[i];
                if (slot.GetCharData() != null && slot.GetEnableState() == true)
                {
                    WorldData.Instance.m_playerData.GetCharByDataIndex(slot.GetDBIndex()).goingAventure = true;
                }
            }

            // Subtracts EnergyUse from the local Stamina_Story count.
            WorldData.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(NobDefine.ITEM_TYPE.Stamina_Story, -m_curAdvData.EnergyUse);

            // Schedules a local notification keyed by the adventure's tableIndex. Time is in
            // hours, so Time 4 gives 4 * 60 * 60 = 14400 seconds.
            LocalPushShooter.Shoot(m_curConditionData.tableIndex, "탐험이 완료되었습니다!", m_curAdvData.Time * 60 * 60);
            LobbyUIManager.Instance.CloseWindow();
        }
        else
        {
            // On failure the enter button is re-armed and a message is shown for each known result
            // code. Any other code opens a native error popup showing the command and result.
            m_btnEnter.GetComponent<BoxCollider>().enabled = true;
            if(res.result == noblesse.Response.Result.CHARACTER_ALREADY_ADVENTURE)
            {
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_5562"), null, "CloseWindow");
            }
            else if(res.result == noblesse.Response.Result.INVALID_ADVENTURE_CHARACTER)
            {
                CommonMsgBox.ShowMsgBox("최소 조건 만족 못함", null, "CloseWindow");
            }
            else if(res.result == noblesse.Response.Result.INVALID_ADVENTURE_CHARACTER_MAX)
            {
                CommonMsgBox.ShowMsgBox("최대값 초과", null, "CloseWindow");
            }
            else if(res.result == noblesse.Response.Result.INVALID_ADVENTURE)
            {
                CommonMsgBox.ShowMsgBox("이미 탐험중인 캐릭터가 포함됨", null, "CloseWindow");
            }
            else if(res.result == noblesse.Response.Result.TICKET_LACK)
            {
                CommonMsgBox.ShowMsgBox("스태미너 부족", null, "CloseWindow");
            }
            else
            {
                NativeManager.sharedInstance().ShowPopup("ERROR", res.command + " : Server Error - " + res.result, null);
            }
        }
    }
}
