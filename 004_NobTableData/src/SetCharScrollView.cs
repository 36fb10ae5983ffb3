/*
 * Drives a NGUI character slot grid and a guild-raid mercenary list, switching between the two
 * scroll views. Init must run first: it caches child widgets, sizes the frame for a column count
 * and binds the buttons. UpdateSlotData builds or reuses slot objects for a character list. It
 * then runs the chosen sort through _CharacterInvenFilter and OnCharInvenFilter, which reorder
 * m_charDataList and refill the slots via UpdateSlotUI. After a re-sort, the selection belonging
 * to whichever lobby screen is open is restored. Checked characters are tracked in
 * m_selectCharSlots. Slot expansion goes through a purchase popup and an INVEN_EXTEND request.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using noblesse;

public partial class SetCharScrollView : MonoBehaviour
{
    /// <summary>
    /// Stays true until Init completes, so Init only does its work once per component.
    /// </summary>
    private bool m_isInit = true;

    private Transform m_transform;

    //캐릭터 스크롤인
    public UIScrollView m_scrollView;
    //캐릭터 그리드
    private Transform m_grid;
    //UI 이미지 1 - 위쪽
    private UISprite m_spBackground;
    //UI 이미지 2 - 밑쪽
    private UISprite m_spUnderBackground;
    //UI 이미지 3 - 패트 라인
    private UISprite m_spPatten;
    //슬롯 데이터 리스트
    private List<SlotData> m_slotDataList;
    //캐릭터 데이터 리스트
    private List<CharData> m_charDataList;
    //캐릭터 비었을때 메세지 필 텍스트
    private UILabel m_lbEmptyMsg;

    /// <summary>
    /// Index into m_btnFilter.items; the same number is cast to CharInvenFilter to pick the sort.
    /// </summary>
    public int m_FilterNum = 0;
    public bool isReverse = false;
    public UIPanel m_underPanel;
    public UIPopupList m_btnFilter;
    NoblessButton m_btnReverse;
    NoblessButton m_btnParty;
    public NoblessButton m_btnExtend;
    UILabel m_lbExtendValue;
    /// <summary>
    /// Scratch list for characters pulled out before sorting (deck members or banned characters)
    /// and put back afterwards.
    /// </summary>
    List<CharData> m_sortingList;
    public bool isShowingDisabledStatus = false;

    // 던전스위프용 UI
    GameObject m_type1;
    GameObject m_type2;
    public UIToggle toggle_1;
    public UIToggle toggle_2;

    /// <summary>
    /// When true, characters on the guild ban list are pushed to the end of the grid and their
    /// slots are told they are banned.
    /// </summary>
    bool isBenChar;
    bool isGarmunMemberInven;
    bool isCheckAdventure;
    public bool IsCheckAdventure
    {
        get { return isCheckAdventure; }
        set { isCheckAdventure = value; }
    }

    //GarmunRaidMecrenary
    private UIScrollView m_scrollMercenary;
    private UIGrid m_gridMercenary;
    RaidMecrenaryChildRender m_raidMecrenaryChildPrefab;
    List<RaidMecrenaryChildRender> m_raidMecrenaryChilds;
    NoblessButton m_btnMercenaryFilter;
    bool isMercenaryReverse = false;

    /// <summary>
    /// Characters checked outside party-manager mode; UpdateSlotData and UpdateSlotUI read it to
    /// restore check marks.
    /// </summary>
    List<CharData> m_selectCharSlots = null;

    /// <summary>
    /// Lets the first GarmunRaidFriendCharacter call sort the mercenary list before anything is
    /// drawn.
    /// </summary>
    bool isUpdateRaidFriendChar;
    public List<SlotData> SlotDataList
    {
        get { return m_slotDataList; }
    }
    public List<CharData> CharDataList
    {
        get { return m_charDataList; }
        set { m_charDataList = value; }
    }
    #region SlotScrollView
    public void Init(int cellCount, bool showExtendUI = false)
    {
        // Calling Init again after a successful run is a no-op, so later column counts are
        // ignored.
        if (!m_isInit)
            return;
        m_transform = transform;
        m_slotDataList = new List<SlotData>();
        m_sortingList = new List<CharData>();

        // 스크롤 뷰 / 반복 될 그리드
        m_scrollView = m_transform.FindChild("ScrollView").GetComponent<UIScrollView>();
        m_grid = m_transform.FindChild("ScrollView/Grid").transform;

        // UI 백판
        m_spBackground = m_transform.FindChild("Background").GetComponent<UISprite>();
        m_spUnderBackground = m_transform.FindChild("UnderBackground").GetComponent<UISprite>();
        m_spPatten = m_transform.FindChild("Patten").GetComponent<UISprite>();
        m_lbEmptyMsg = m_transform.FindChild("EmptyMsg").GetComponent<UILabel>();

        // 버튼들
        m_underPanel = m_transform.FindChild("UnderPanel").GetComponent<UIPanel>();

        m_FilterNum = 0;
        m_btnFilter = m_transform.FindChild("UnderPanel/Btn_Filter").GetComponent<UIPopupList>();
        m_btnFilter.highlightSprite = "border";
        // Shows the current filter name on the popup's own label, since the popup value itself is
        // only set in UpdateSlotData.
        m_btnFilter.transform.FindChild("ListLabel").GetComponent<UILabel>().text = m_btnFilter.items[m_FilterNum];

        m_btnReverse = m_transform.FindChild("UnderPanel/Btn_Reverse").GetComponent<NoblessButton>();
        m_btnReverse.setMethod(gameObject, "OnReverse");
        string str_reverse = isReverse ? "UiText_19" : "UiText_20";
        m_btnReverse.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText(str_reverse);

        m_btnExtend = m_transform.FindChild("UnderPanel/Btn_Extend").GetComponent<NoblessButton>();
        m_btnExtend.setMethod(gameObject, "RequestSlotExtend", "");
        m_lbExtendValue = m_transform.FindChild("UnderPanel/Btn_Extend/value").GetComponent<UILabel>();
        m_btnExtend.gameObject.SetActive(showExtendUI);

        m_btnParty = m_transform.FindChild("UnderPanel/Btn_Party").GetComponent<NoblessButton>();
        m_btnParty.setMethod(gameObject, "OnClickPartyButton", "");

        // Sizes are per column; the prefab layout fits 4 columns, so with cellCount 5 the
        // background becomes 610 wide and the clip region 594 wide, shifted right by 61.
        m_spBackground.width = 122 * cellCount;
        m_spUnderBackground.width = 119 * cellCount;
        m_spPatten.width = 119 * cellCount;

        m_scrollView.GetComponent<UIPanel>().baseClipRegion = new Vector4(61 * (cellCount - 4), 0, 122 * cellCount - 16, 526);

        // Buttons move right by one column width (122) for each column past 4, e.g. the filter
        // button goes from x 420 to 542 for 5 columns.
        m_btnFilter.transform.localPosition = new Vector3(420 + 122 * (cellCount - 4), -316, 0);
        m_btnReverse.transform.localPosition = new Vector3(540 + 122 * (cellCount - 4), -316, 0);
        m_btnExtend.transform.localPosition = new Vector3(602 + 122 * (cellCount - 4), 264, 0);

        m_type1 = m_transform.FindChild("Type1").gameObject;
        m_type1.gameObject.SetActive(true);
        m_type2 = m_transform.FindChild("Type2").gameObject;
        m_type2.gameObject.SetActive(false);

        toggle_1 = m_transform.FindChild("Type2/toggle1").GetComponent<UIToggle>();
        toggle_2 = m_transform.FindChild("Type2/toggle2").GetComponent<UIToggle>();

        m_scrollMercenary = m_transform.FindChild("ScrollView_Mercenary").GetComponent<UIScrollView>();
        m_gridMercenary = m_transform.FindChild("ScrollView_Mercenary/Grid").GetComponent<UIGrid>();

        // The grid's existing "child" row becomes both the clone template and the first row, so
        // the mercenary list always holds at least one row.
        m_raidMecrenaryChildPrefab = m_gridMercenary.transform.FindChild("child").GetComponent<RaidMecrenaryChildRender>();
        m_raidMecrenaryChildPrefab.Init();
        m_raidMecrenaryChilds = new List<RaidMecrenaryChildRender>();

        m_raidMecrenaryChilds.Add(m_raidMecrenaryChildPrefab);

        m_btnMercenaryFilter = m_transform.FindChild("UnderPanel/Btn_Mercenary").GetComponent<NoblessButton>();
        m_btnMercenaryFilter.setMethod(gameObject, "OnMercenaryReverse");
        isMercenaryReverse = false;
        m_btnMercenaryFilter.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_5485");
        m_selectCharSlots = new List<CharData>();
        m_isInit = false;
    }

    /// <summary>
    /// Resets the ban flag and the mercenary order, and sets its button label back to the default
    /// text, so the next opening starts unsorted and without ban handling.
    /// </summary>
    private void OnDisable()
    {
        isBenChar = false;
        isMercenaryReverse = false;
        if (m_btnMercenaryFilter != null)
        {
            m_btnMercenaryFilter.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_5485");
        }
    }

    void OnDestroy()
    {
        m_slotDataList = null;
        m_sortingList = null;
        m_raidMecrenaryChilds = null;
        m_selectCharSlots = null;
    }

    public void SetTopMenu(int typeNum)
    {
        // 1 shows Type1, 2 shows Type2, and any other value hides both.
        m_type1.SetActive(typeNum.Equals(1) ? true : false);
        m_type2.SetActive(typeNum.Equals(2) ? true : false);
    }

    /// <summary>
    /// Updates one slot's check mark and keeps m_selectCharSlots in step; with reset true every
    /// check is cleared first, which gives single selection.
    /// </summary>
    public void SetSlotClick(int dbIndex, bool b, bool reset = false)
    {
        if (reset)
            CharacterSlotCheckOFF();
        // Zero and negative DB indexes mean no character, so nothing is checked.
        if (dbIndex <= 0)
            return;

        SlotData slotData = GetCharacterSlotPos(dbIndex);
        if (null == slotData)
            return;

        slotData.SetCheck(b);

        CharData data = slotData.GetCharData();
        if (data == null)
            return;

        // Adds only when not yet present and removes only when present, so repeated calls leave no
        // duplicates.
        if (!m_selectCharSlots.Contains(data) && b)
            m_selectCharSlots.Add(data);
        else if (m_selectCharSlots.Contains(data) && !b)
            m_selectCharSlots.Remove(data);
    }

    bool isContainCharSlot(CharData charData)
    {
        if (charData == null)
            return false;
        return m_selectCharSlots.Contains(charData);
    }

    /// <summary>
    /// Copies the player's character dictionary into a fresh list. Because the list is a new
    /// reference, UpdateSlotData always rebuilds the grid, using 4 columns.
    /// </summary>
    public void UpdateMyCharSlotData(GameObject target, string functionName, string pressFunctionName = "", bool showPartyButton = false, bool IsScrollReset = false)
    {
        List<CharData> dataList = new List<CharData>();

        var charList = Singleton<WorldData>.Instance.m_playerData.GetCharList();
        foreach (var keyValue in charList)
        {
            dataList.Add(keyValue.Value);
        }
        SetEmptyMessage(string.Empty);
        UpdateSlotData(dataList, 4, target, functionName, pressFunctionName, showPartyButton, IsScrollReset);
    }
    /// <summary>
    /// 슬롯 데이터 업데이트
    /// </summary>
    /// <param name="charList">갱신 될 캐릭터 리스트</param>
    /// <param name="cellCount">슬롯의 갯수</param>
    /// <param name="target">클릭 이벤트 반응 할 target의 컴포넌트</param>
    public void UpdateSlotData(List<CharData> charList, int cellCount, GameObject target, string functionName, string pressFunctionName = "", bool showPartyButton = false, bool IsScrollReset = false, bool showExtend = true, bool showFilter = true)
    {
        // Character mode hides the mercenary list; GarmunRaidFriendCharacter does the opposite.
        m_scrollMercenary.gameObject.SetActive(false);
        m_scrollView.gameObject.SetActive(true);

        // Slots are rebuilt only when a different list instance is passed; passing the same
        // instance skips straight to the button and filter setup.
        if (null == m_charDataList || (null != m_charDataList && !ReferenceEquals(m_charDataList, charList)))
        {
            m_charDataList = charList;

            if (m_charDataList.Count > m_slotDataList.Count)
            {
                // Slot objects are only ever added, never destroyed; surplus ones are hidden
                // further down so they can be reused by a later, longer list.
                Object Prefab = ResourcesLoader.Load("UI/Common/Slot");
                //슬롯 데이터리스트가 캐릭터 데이터 리스트보다 작을 경우 부족한 만큼 슬롯을 생성/초기화 해준다.
                for (int i = m_slotDataList.Count; i < m_charDataList.Count; i++)
                {
                    GameObject go = Instantiate(Prefab) as GameObject;
                    //슬롯 컴포넌트 추가 (초기화 하진 않음)
                    go.AddComponent<UIDragScrollView>();
                    go.transform.parent = m_grid.transform;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;
                    SlotData slotData = go.GetComponent<SlotData>();
                    slotData.Init();
                    m_slotDataList.Add(slotData);
                }
            }

            int currentIndex = 0;
            int activeIndex = 0;

            // Party-manager mode is assumed when no lobby character screen exists or it is in
            // PartyManager mode; otherwise check marks come from m_selectCharSlots.
            NobDefine.CharInven_Type invenType = EventLobbyCharacter.Instance != null && EventLobbyCharacter.Instance.Select_Type != NobDefine.CharInven_Type.PartyManager ? NobDefine.CharInven_Type.Character_Info : NobDefine.CharInven_Type.PartyManager;
            // First pass fills slots with characters flagged isNew, keeping their relative order,
            // so new characters lead the grid; activeIndex counts filled slots.
            while (currentIndex < m_charDataList.Count)
            {
                if (m_charDataList[currentIndex].isNew)
                {
                    // In party-manager mode the check mark shows membership of the current deck
                    // instead of the manual selection.
                    bool isContainSlot = invenType != NobDefine.CharInven_Type.PartyManager ? isContainCharSlot(m_charDataList[currentIndex]) :
                        Singleton<WorldData>.Instance.m_playerData.IsInCurDeck(m_charDataList[currentIndex].dbIndex);
                    m_slotDataList[activeIndex].SetCharData(m_charDataList[currentIndex], false, isContainSlot, m_charDataList[currentIndex].isNew, isBenChar);
                    ++activeIndex;
                }
                ++currentIndex;
            }
            // Second pass binds every used slot's click and 1.5 s long-press handler to target,
            // lays the slots out row by row, and appends the non-new characters after the new
            // ones.
            for (int j = 0; j < m_charDataList.Count; j++)
            {
                NoblessButton NB = m_slotDataList[j].GetComponent<NoblessButton>();
                NB.setMethod(target, functionName);
                NB.pressFunctionName = pressFunctionName;
                NB.pressEventTime = 1.5f;
                // Column is j % cellCount and row is j / cellCount; with 4 columns, j = 5 lands at
                // (114, -125).
                m_slotDataList[j].transform.localPosition = new Vector3(114 * (j % cellCount), -125 * (j / cellCount), 0);
                CharData charData = m_charDataList[j];
                if (!charData.isNew)
                {
                    bool isContainSlot = invenType != NobDefine.CharInven_Type.PartyManager ? isContainCharSlot(charData) :
                        Singleton<WorldData>.Instance.m_playerData.IsInCurDeck(charData.dbIndex);
                    m_slotDataList[activeIndex].SetCharData(charData, false, isContainSlot, charData.isNew, isBenChar);
                    ++activeIndex;
                }
            }
            // Slots beyond the character count stay alive but hidden.
            for (int j = m_charDataList.Count; j < m_slotDataList.Count; j++)
                m_slotDataList[j].gameObject.SetActive(false);
        }
        if (showExtend)
        {
            m_btnExtend.gameObject.SetActive(true);
            m_lbExtendValue.gameObject.SetActive(true);
            // Shows owned versus maximum characters, e.g. "37/50".
            m_lbExtendValue.text = Singleton<WorldData>.Instance.m_playerData.GetCharCount().ToString() + "/" + Singleton<WorldData>.Instance.m_playerData.MaxCharCount.ToString();
        }
        else
        {
            m_btnExtend.gameObject.SetActive(false);
            m_lbExtendValue.gameObject.SetActive(false);
        }

        m_btnParty.gameObject.SetActive(showPartyButton);

        if (showFilter)
        {
            m_btnFilter.gameObject.SetActive(true);
            m_btnFilter.value = m_btnFilter.items[m_FilterNum];
            m_btnFilter.transform.FindChild("ListLabel").GetComponent<UILabel>().text = m_btnFilter.items[m_FilterNum];
            // Re-sorts with the current filter every time, which replaces m_charDataList with a
            // new sorted list.
            _CharacterInvenFilter(m_FilterNum);
            m_btnReverse.gameObject.SetActive(true);
            m_btnMercenaryFilter.gameObject.SetActive(false);
        }
        else
        {
            m_btnFilter.gameObject.SetActive(false);
            m_btnReverse.gameObject.SetActive(false);
            m_btnMercenaryFilter.gameObject.SetActive(false);
        }
        // Dragging back to the top before resetting the position shows the list from its start.
        if (IsScrollReset)
        {
            m_scrollView.SetDragAmount(0, 0, false);
            m_scrollView.ResetPosition();
        }
    }
    /// <summary>
    /// Refills existing slots after a sort with the same two-pass order as UpdateSlotData, without
    /// creating slots or rebinding buttons. It expects UpdateSlotData to have made at least as many
    /// slots as m_charDataList holds.
    /// </summary>
    private void UpdateSlotUI(int cellCount = 4)
    {
        int currentIndex = 0;
        int activeIndex = 0;
        NobDefine.CharInven_Type invenType = EventLobbyCharacter.Instance != null && EventLobbyCharacter.Instance.Select_Type != NobDefine.CharInven_Type.PartyManager ? NobDefine.CharInven_Type.Character_Info : NobDefine.CharInven_Type.PartyManager;
        while (currentIndex < m_charDataList.Count)
        {
            if (m_charDataList[currentIndex].isNew)
            {
                bool isContainSlot = invenType != NobDefine.CharInven_Type.PartyManager ? isContainCharSlot(m_charDataList[currentIndex]) :
                    Singleton<WorldData>.Instance.m_playerData.IsInCurDeck(m_charDataList[currentIndex].dbIndex);
                m_slotDataList[activeIndex].SetCharData(m_charDataList[currentIndex], false, isContainSlot, m_charDataList[currentIndex].isNew, isBenChar);
                ++activeIndex;
            }
            ++currentIndex;
        }

        for (int j = 0; j < m_charDataList.Count; j++)
        {
            m_slotDataList[j].transform.localPosition = new Vector3(114 * (j % cellCount), -125 * (j / cellCount), 0);
            CharData charData = m_charDataList[j];
            if (!charData.isNew)
            {
                bool isContainSlot = invenType != NobDefine.CharInven_Type.PartyManager ? isContainCharSlot(charData) :
                    Singleton<WorldData>.Instance.m_playerData.IsInCurDeck(charData.dbIndex);
                m_slotDataList[activeIndex].SetCharData(charData, false, isContainSlot, charData.isNew, isBenChar);
                ++activeIndex;
            }
        }
        for (int j = m_charDataList.Count; j < m_slotDataList.Count; j++)
            m_slotDataList[j].gameObject.SetActive(false);

        // An open fierce-battle party screen re-reads its check marks after slots changed.
        if (FierceBattleParty.instance != null && FierceBattleParty.instance.gameObject.activeSelf)
        {
            FierceBattleParty.instance.UpdateCheckSlots();
        }
        m_lbExtendValue.text = Singleton<WorldData>.Instance.m_playerData.GetCharCount().ToString() + "/" + Singleton<WorldData>.Instance.m_playerData.MaxCharCount.ToString();
    }
    #endregion
    public void GoingAdventureIconActive()
    {
        for (int i = 0; i < m_slotDataList.Count; ++i)
        {
            // With isShowingDisabledStatus off, every slot is enabled; with it on, slots whose
            // character is out on an adventure are disabled.
            m_slotDataList[i].SetEnableState(!(isShowingDisabledStatus && (m_slotDataList[i].GetCharData().goingAventure == true)));
        }
    }
    #region 보유 슬롯 확장
    /// <summary>
    /// Button handler for slot expansion. During party registration it only closes the party dark
    /// overlay; at the slot cap it shows a toast; otherwise it opens the purchase popup, which
    /// calls StartExtendSlot on confirm.
    /// </summary>
    void RequestSlotExtend()
    {
        // 덱을 등록중
        if (Singleton<WorldData>.Instance.m_playerData.IsPartyRegister())
        {
            EventLobbyCharacter.Instance.PartyManagerDarkClose();
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.MaxCharCount >= NobDefine.Constant.MAX_CHARACTER_SLOT_COUNT)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_21"));
            return;
        }
        LobbyUIManager.Instance.m_lobbyPopupBox.inventoryExtendsPopup.Set(NobDefine.INVENTORY_TYPE.Character);
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Purchase_SlotExtend, false, gameObject, "StartExtendSlot", "", "", null, "Close");
    }
    void StartExtendSlot()
    {
        // Without enough currency the lack-of-goods popup for rubies opens instead of sending the
        // request.
        if (!Util.IsSlotExtendAble())
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Ruby;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", "", "", null, "Close");
            return;
        }
        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.INVEN_EXTEND;
        req.inven_extend = new noblesse.Request.InvenExtend();
        // Inventory type 1 is the character inventory, matching the branch in OnExtendSlot.
        req.inven_extend.inven_type = 1;
        // The same callback serves success and failure; it checks res.result itself.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnExtendSlot, OnExtendSlot);
    }
    void OnExtendSlot(noblesse.Response res)
    {
        // The popup closes for every result, including failures.
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            // Type 1 updates the character cap and label, type 2 the item cap; any other type
            // returns before any spending is logged or rubies are deducted.
            if (res.inven_extend.inven_type == 1)
            {
                Singleton<WorldData>.Instance.m_playerData.MaxCharCount = res.inven_extend.inven_max;
                m_lbExtendValue.text = Singleton<WorldData>.Instance.m_playerData.GetCharCount().ToString() + "/" + Singleton<WorldData>.Instance.m_playerData.MaxCharCount.ToString();
            }
            else if (res.inven_extend.inven_type == 2)
            {
                Singleton<WorldData>.Instance.m_playerData.MaxItemCount = res.inven_extend.inven_max;
            }
            else
                return;

            Singleton<SDKManager>.Instance.LogSpendCredits("Item", "InvenExtend", res.inven_extend.use_cash);
            // The spent rubies are subtracted from local currency to mirror the server's charge.
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Ruby, -res.inven_extend.use_cash);
        }
        else if (res.result == noblesse.Response.Result.EXTEND_INVEN_MAX)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_21"));
        }
        
    }
    #endregion
    void OnClickPartyButton()
    {
        EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.PartyManager);
    }

    public void SetEmptyMessage(string msg)
    {
        m_lbEmptyMsg.text = msg == string.Empty ? string.Empty : msg;
    }

    /// <summary>
    /// Returns the first slot whose character belongs to the given group, skipping empty slots, or
    /// null if none matches; hidden reused slots are searched too.
    /// </summary>
    public SlotData GetCharacterSlotByGroupID(int groupIndex)
    {
        for (int i = 0; i < m_slotDataList.Count; ++i)
        {
            if (m_slotDataList[i].GetCharData() == null)
                continue;
            if (m_slotDataList[i].GetCharData().tableData.groupIndex.Equals(groupIndex))
            {
                return m_slotDataList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Linear search by DB index over all slot objects, hidden ones included; non-positive indexes
    /// return null at once.
    /// </summary>
    public SlotData GetCharacterSlotPos(int dataIndex)
    {
        if (dataIndex <= 0)
            return null;

        for (int i = 0; i < m_slotDataList.Count; i++)
        {
            if (m_slotDataList[i].GetDBIndex().Equals(dataIndex))
            {
                return m_slotDataList[i];
            }
        }
        return null;
    }

    // 체크슬롯을 모두 끈다.
    public void CharacterSlotCheckOFF()
    {
        for (int i = 0; i < m_slotDataList.Count; i++)
            m_slotDataList[i].SetCheck(false);
        // Clears the tracked selection as well, so check marks and m_selectCharSlots stay in
        // agreement.
        m_selectCharSlots.Clear();
    }

    /// <summary>
    /// 캐릭터 슬롯에 달린 덱 조합중 아이콘의 On/Off를 조절해준다.
    /// </summary>
    /// <param name="dataIndex">변경 하려는 슬롯의 DB 정보</param>
    /// <param name="isActive">true or false</param>
    public void SetCharSlotDataUpdate(int dataIndex, bool isActive)
    {
        SlotData slotData = GetCharacterSlotPos(dataIndex);
        if (slotData == null)
        {
            // A missing slot is logged and ignored rather than thrown.
            Debuger.LogError("not found slotData == " + dataIndex);
            return;
        }
        slotData.GetCharSlotJoinIcon().SetActive(isActive);
    }

    /// <summary>
    /// Reads the picked popup entry and re-sorts. For lobby modes other than info and party
    /// manager, and in the guild raid member view, picking entry 0 is not applied: only the label
    /// is set back to the current filter name.
    /// </summary>
    public void CharacterInvenFilter()
    {
        if (EventLobbyCharacter.Instance != null && EventLobbyCharacter.Instance.gameObject.activeSelf)
        {
            NobDefine.CharInven_Type invenType = EventLobbyCharacter.Instance.Select_Type;
            if (invenType == NobDefine.CharInven_Type.Character_Info || invenType == NobDefine.CharInven_Type.PartyManager)
            {
                m_FilterNum = m_btnFilter.items.IndexOf(m_btnFilter.value);
                _CharacterInvenFilter(m_FilterNum, EventLobbyCharacter.Instance.Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Info) ? true : false);
            }
            else if (m_btnFilter.items.IndexOf(m_btnFilter.value) == 0)
                m_btnFilter.transform.FindChild("ListLabel").GetComponent<UILabel>().text = m_btnFilter.items[m_FilterNum];
            else
            {
                m_FilterNum = m_btnFilter.items.IndexOf(m_btnFilter.value);
                _CharacterInvenFilter(m_FilterNum);
            }
        }
        else if (isGarmunMemberInven)
        {
            if (m_btnFilter.items.IndexOf(m_btnFilter.value) == 0)
                m_btnFilter.transform.FindChild("ListLabel").GetComponent<UILabel>().text = m_btnFilter.items[m_FilterNum];
            else
            {
                m_FilterNum = m_btnFilter.items.IndexOf(m_btnFilter.value);
                _CharacterInvenFilter(m_FilterNum);
            }
        }
        else
        {
            m_FilterNum = m_btnFilter.items.IndexOf(m_btnFilter.value);
            _CharacterInvenFilter(m_FilterNum);
        }
    }

    /// <summary>
    /// Sorts and then restores the selection belonging to the current lobby screen; outside the
    /// lobby it asks the guild battle party or adventure deck window to refresh instead.
    /// </summary>
    public void _CharacterInvenFilter(int index, bool IsSlot = false)
    {
        OnCharInvenFilter((CharInvenFilter)index, isReverse);
        if (EventLobbyCharacter.Instance != null && EventLobbyCharacter.Instance.gameObject.activeSelf)
        {
            switch (EventLobbyCharacter.Instance.Select_Type)
            {
                case NobDefine.CharInven_Type.Character_Info:
                    if (EventLobbyCharacter.Instance.CharacterData != null)
                    {
                        if (IsSlot)
                            EventLobbyCharacter.Instance.OnClickCharSlot(GetCharacterSlotPos(EventLobbyCharacter.Instance.CharacterData.dbIndex).gameObject);
                        else
                        {
                            // If the selected character is no longer among the slots, the first
                            // slot's character becomes the selection; SetSlotClick with reset then
                            // leaves it as the only check.
                            if (GetCharacterSlotPos(EventLobbyCharacter.Instance.CharacterData.dbIndex) == null)
                                EventLobbyCharacter.Instance.CharacterData = m_slotDataList[0].GetCharData();
                            SetSlotClick(EventLobbyCharacter.Instance.CharacterData.dbIndex, true, true);
                        }
                    }
                    break;
                case NobDefine.CharInven_Type.Character_Combine:
                    if (EventLobbyCharacter.Instance.m_onCharacterCombine.SubCombineIndex != 0)
                    {
                        if (GetCharacterSlotPos(EventLobbyCharacter.Instance.m_onCharacterCombine.SubCombineIndex) == null)
                            EventLobbyCharacter.Instance.CharacterData = m_slotDataList[0].GetCharData();
                        SetSlotClick(EventLobbyCharacter.Instance.CharacterData.dbIndex, true, true);
                    }
                    break;
                case NobDefine.CharInven_Type.Character_Enchant:
                    // Enchant, evolution and decomposition restore their own material check marks
                    // only when materials are chosen.
                    if (EventLobbyCharacter.Instance.m_onCharacterEnchant.GetEnchatMaterialDic().Count != 0)
                        EventLobbyCharacter.Instance.m_onCharacterEnchant.SetSlotClickPosition();
                    break;
                case NobDefine.CharInven_Type.Character_Evolution:
                    if (EventLobbyCharacter.Instance.m_onCharacterEvolution.MaterialCharList.Count != 0)
                        EventLobbyCharacter.Instance.m_onCharacterEvolution.SetSlotClickPosition();
                    break;
                case NobDefine.CharInven_Type.Character_Awaken:
                    if (EventLobbyCharacter.Instance.m_onCharacterAwaken.AwakenIndex != 0)
                    {
                        if (GetCharacterSlotPos(EventLobbyCharacter.Instance.m_onCharacterAwaken.AwakenIndex) == null)
                            EventLobbyCharacter.Instance.CharacterData = m_slotDataList[0].GetCharData();
                        SetSlotClick(EventLobbyCharacter.Instance.CharacterData.dbIndex, true, true);
                    }
                    break;

                case NobDefine.CharInven_Type.Character_Convert:
                    if (EventLobbyCharacter.Instance.m_onCharacterConvert.ConvertCharData != null)
                    {
                        if (GetCharacterSlotPos(EventLobbyCharacter.Instance.m_onCharacterConvert.ConvertCharData.dbIndex) == null)
                            EventLobbyCharacter.Instance.CharacterData = m_slotDataList[0].GetCharData();
                        SetSlotClick(EventLobbyCharacter.Instance.CharacterData.dbIndex, true, true);
                    }
                    break;

                case NobDefine.CharInven_Type.Character_Decomposition:
                    if (EventLobbyCharacter.Instance.m_OnSell.Dic_SellChar.Count != 0)
                        EventLobbyCharacter.Instance.m_OnSell.UpdateCharSlot();
                    break;
                case NobDefine.CharInven_Type.Character_Transcend:
                    if (EventLobbyCharacter.Instance.m_onCharacterTranscend.SubTranIndex != 0)
                    {
                        if (GetCharacterSlotPos(EventLobbyCharacter.Instance.m_onCharacterTranscend.SubTranIndex) == null)
                            EventLobbyCharacter.Instance.CharacterData = m_slotDataList[0].GetCharData();
                        SetSlotClick(EventLobbyCharacter.Instance.CharacterData.dbIndex, true, true);
                    }
                    break;
            }
        }
        else if (OnGarmunBattleParty.instance != null)
        {
            if (OnGarmunBattleParty.instance.gameObject.activeSelf)
            {
                OnGarmunBattleParty.instance.UpdateGarmunBattleSlot();
            }
        }
        else if (LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.AdventureDeck) != null)
        {
            WindowAdventureDeck adventureDeck = (WindowAdventureDeck)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.AdventureDeck);
            if (adventureDeck.isActiveAndEnabled)
            {
                adventureDeck.OnCharacterScrollFilter();
            }
        }

        // With IsSlot, the current character's slot is clicked again after the sort, which replays
        // the lobby's slot-click handling.
        if (EventLobbyCharacter.Instance != null && EventLobbyCharacter.Instance.gameObject.activeSelf && IsSlot)
        {
            if (EventLobbyCharacter.Instance.CharacterData != null)
            {
                EventLobbyCharacter.Instance.OnClickCharSlot(GetCharacterSlotPos(EventLobbyCharacter.Instance.CharacterData.dbIndex).gameObject);
            }
        }
    }

    /// <summary>
    /// Flips the sort direction, relabels the button and re-sorts through the popup path, so the
    /// same rules for entry 0 apply.
    /// </summary>
    void OnReverse()
    {
        isReverse = !isReverse;

        string str_reverse = isReverse ? "UiText_19" : "UiText_20";
        m_btnReverse.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText(str_reverse);

        CharacterInvenFilter();
    }

    void OnScrollReset()
    {
        m_scrollView.ResetPosition();
        m_scrollView.SetDragAmount(0, 0, false);
    }
}
