/*
 * Drives a two-deck team editor. The player picks a character from a scroll list, then places,
 * swaps, removes or makes leader a character in one of MY_DECK_COUNT slots per deck. UiInit must
 * run before Draw. It binds the deck tabs, the dark overlay and the leader-change button, and
 * builds one slot object per deck position. Slot clicks are routed by the isLeaderChange and
 * isRegister flags into StartDeckSetting, StartDeckDelete or StartDeckLeader. Changes are written
 * to the shared player data first and then sent as TEAM_SETTING requests. OnDeckAdd and OnDeckDel
 * either keep the change and redraw, or roll it back from the OnBackUp snapshot.
 */
using UnityEngine;
using System.Collections.Generic;

public class OnGarmunBattleParty : WindowBase
{
    /// <summary>
    /// Static reference, set in UiInit.
    /// </summary>
    public static OnGarmunBattleParty instance = null;
    private Transform m_transform;

    /// <summary>
    /// Stays false until the first OnClickDeckChange, so that first call plays no tap sound.
    /// </summary>
    bool isToggleSound = false;
    /// <summary>
    /// True while the next deck-slot click picks a new leader. It is set by the leader button and
    /// cleared by Draw, OnDarkClose, OnDeckLeader, or a click on an empty slot.
    /// </summary>
    bool isLeaderChange = false;
    /// <summary>
    /// True after a scroll-list character is picked, so that the next deck-slot click places it.
    /// SetRegisterActive keeps it in step with the dark overlay's visibility.
    /// </summary>
    bool isRegister = false;
    /// <summary>
    /// Stores the isUpdate argument of the last StartDeckLeader call, which OnDeckLeader reads to
    /// decide whether to redraw.
    /// </summary>
    bool isDeckUpdate = false;

    NoblessToggle m_toggle_1;
    NoblessToggle m_toggle_2;

    NoblessButton m_btnRegisterDark;
    NoblessButton m_btnLeaderChange;

    UILabel m_lbLeaderTip;
    UILabel m_lbTotalAtk;
    UILabel m_lbTotalDef;
    UILabel m_lbTotalVit;

    List<SlotData> m_slotList = null;

    /// <summary>
    /// Snapshot of the last add or delete, used by the failure paths of OnDeckAdd and OnDeckDel to
    /// restore player data. BackUp_SavePosNum is written as NONE by both shown callers.
    /// </summary>
    NobDefine.DECK_POS BackUp_PosNum;
    NobDefine.DECK_POS BackUp_SavePosNum;
    NobDefine.DECK_NUM BackUp_DeckNum;
    int BackUp_DataIndex;

    /// <summary>
    /// The deck being shown and edited. Apart from this initializer, only OnClickDeckChange sets
    /// it, from the tab's DeckNumData.
    /// </summary>
    NobDefine.DECK_NUM curDeckNum = NobDefine.DECK_NUM.GARMUN_DECK_1;
    /// <summary>
    /// Data index of the character being replaced when the picked character is dropped on an
    /// occupied slot; 0 means a plain add into an empty slot.
    /// </summary>
    int m_registerDeckIndex = 0;
    SetCharScrollView m_charScrollView = null;
    /// <summary>
    /// Character picked in the scroll list and waiting to be placed.
    /// </summary>
    CharData m_charData = null;

    public override void UiInit()
    {
        base.UiInit();

        instance = this;
        m_transform = transform;

        m_toggle_1 = m_transform.FindChild("Tab_GarmunDeck_1").GetComponent<NoblessToggle>();
        ToggleOnChange(m_toggle_1, m_toggle_1.gameObject, "OnClickDeckChange");

        m_toggle_2 = m_transform.FindChild("Tab_GarmunDeck_2").GetComponent<NoblessToggle>();
        ToggleOnChange(m_toggle_2, m_toggle_2.gameObject, "OnClickDeckChange");

        m_btnRegisterDark = m_transform.FindChild("DeckInfo/deckPanel/RegisterDark").GetComponent<NoblessButton>();
        m_btnRegisterDark.IsScaleChange = false;
        m_btnRegisterDark.setMethod(this.gameObject, "OnDarkClose", string.Empty, string.Empty);
        m_btnRegisterDark.gameObject.SetActive(false);

        m_btnLeaderChange = m_transform.FindChild("Button_LeaderChange").GetComponent<NoblessButton>();
        m_btnLeaderChange.setMethod(this.gameObject, "OnClickLeaderChange", string.Empty, string.Empty);
        m_lbLeaderTip = m_transform.FindChild("DeckInfo/deckPanel/BG_Leader/Text").GetComponent<UILabel>();
        m_lbTotalAtk = m_transform.FindChild("DeckInfo/TeamStatus/Attack/value").GetComponent<UILabel>();
        m_lbTotalDef = m_transform.FindChild("DeckInfo/TeamStatus/Defense/value").GetComponent<UILabel>();
        m_lbTotalVit = m_transform.FindChild("DeckInfo/TeamStatus/Vital/value").GetComponent<UILabel>();

        m_slotList = new List<SlotData>();
        // Builds one slot per deck position. Loop index i maps to DECK_POS i + 1, so slot_deck0
        // holds position 1.
        for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; ++i)
        {
            Object obj1 = ResourcesLoader.Load("UI/Common/Slot");
            GameObject slot = Instantiate(obj1) as GameObject;
            slot.AddComponent<SetDeckPosition>().m_deckPosition = (NobDefine.DECK_POS)(i + 1);
            // The slot is parented under deckPanel and takes its position and scale from the
            // matching default_i placeholder.
            slot.transform.parent = m_transform.FindChild("DeckInfo/deckPanel").transform;
            slot.name = Util.CombineString("slot_deck", i.ToString());
            slot.transform.localPosition = m_transform.FindChild("DeckInfo/deckPanel/default_" + i).transform.localPosition;
            slot.transform.localScale = m_transform.FindChild("DeckInfo/deckPanel/default_" + i).transform.localScale;

            string slotName = Util.CombineString("DeckInfo/deckPanel/slot_deck", i.ToString());
            // The slot is found again by the name just given, which is how its SlotData is
            // reached.
            SlotData charSlot = m_transform.FindChild(slotName).GetComponent<SlotData>();
            // Every deck slot reports its clicks to OnClickSlot.
            charSlot.Init(true, this.gameObject, "OnClickSlot");
            m_slotList.Add(charSlot);
        }
    }

    protected override void Draw()
    {
        base.Draw();

        // Opening the window drops any leftover leader-change or register mode.
        isLeaderChange = false;
        SetRegisterActive(false);
        // The scroll list is created on the first draw; later draws only refresh its data and
        // callbacks.
        if(null == m_charScrollView)
        {
            Create_Scroll();
        }
        else
        {
            m_charScrollView.UpdateMyCharSlotData(this.gameObject, "OnClickCharSlot", "OnPressCharSlot", false);
        }

        // Clears the check marks; UpdateDeckInfo later re-marks the characters that are in use
        // through UpdateGarmunBattleSlot.
        m_charScrollView.CharacterSlotCheckOFF();

        m_charData = null;

        // With no play instance, deck 1 is shown. Otherwise the play instance's deckNum picks the
        // tab, and a None value is first replaced with deck 1 on that instance.
        if(null == OnGarmunBattlePlay.instance)
        {
            m_toggle_1.Set(true);
            m_toggle_2.Set(false);
            UpdateDeckInfo(NobDefine.DECK_NUM.GARMUN_DECK_1);
        }
        else
        {
            if(NobDefine.DECK_NUM.None == OnGarmunBattlePlay.instance.deckNum)
            {
                OnGarmunBattlePlay.instance.deckNum = NobDefine.DECK_NUM.GARMUN_DECK_1;
            }

            if(NobDefine.DECK_NUM.GARMUN_DECK_1 == OnGarmunBattlePlay.instance.deckNum)
            {
                m_toggle_1.Set(true);
                m_toggle_2.Set(false);
                UpdateDeckInfo(OnGarmunBattlePlay.instance.deckNum);
            }
            else if (NobDefine.DECK_NUM.GARMUN_DECK_2 == OnGarmunBattlePlay.instance.deckNum)
            {
                m_toggle_1.Set(false);
                m_toggle_2.Set(true);
                UpdateDeckInfo(OnGarmunBattlePlay.instance.deckNum);
            }
            else
                Debuger.Log("undefined value" + OnGarmunBattlePlay.instance.deckNum);
        }
    }

    public override void Show()
    {
        base.Show();
    }

    public override void Close()
    {
        base.Close();

        Debuger.Log("Close");
    }

    void OnDestroy()
    {
        m_slotList = null;
    }

    /// <summary>
    /// Fills the slot views and team totals for one deck. Each total is the sum, over all
    /// characters, of rounded base stat plus rounded added stat. For example, attack 10.4 base and
    /// 2.6 added gives 10 + 3 = 13. The leader tip starts as the default text and is replaced by
    /// the leader's Leader skill description when the leader has one.
    /// </summary>
    void UpdateDeckInfo(NobDefine.DECK_NUM deckNum)
    {
        float AtkValue = 0f;
        float DefValue = 0f;
        float HpVlue = 0f;
        m_lbLeaderTip.text = LanguageManager.GetText("UiText_489");

        DeckInfo di = Singleton<WorldData>.Instance.m_playerData.GetDeck(deckNum);
        // A deck with no leader takes its first non-zero CharacterList entry as leader, both
        // locally and through a request with isUpdate true, so that the reply redraws the deck.
        if(di.DeckLeader.Equals(0))
        {
            foreach(KeyValuePair<NobDefine.DECK_POS, int> _item in di.CharacterList)
            {
                if(!_item.Value.Equals(0))
                {
                    di.DeckLeader = _item.Value;
                    StartDeckLeader(noblesse.Define.TeamSettingType.SET_GARMUN_SOLO_LEADER, deckNum, _item.Key, true);
                    break;
                }
            }
        }

        for(int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; ++i)
        {
            int uid = Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter(deckNum, (NobDefine.DECK_POS)(i + 1));
            // A uid of 0 marks an empty position.
            if(0.Equals(uid))
            {
                m_slotList[i].SetCharData(null);
            }
            else
            {
                CharData data = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(uid);
                Dictionary<NobDefine.CHAR_STAT_TYPE, float> Stat = data.GetBaseStat();
                Dictionary<NobDefine.CHAR_STAT_TYPE, float> AddStat = data.GetAddStat(Stat);
                bool isLeader = (di.DeckLeader.Equals(uid) == true);

                // A character without table data leaves its slot unchanged and adds nothing to the
                // totals.
                if(data.tableData != null)
                {
                    m_slotList[i].SetCharData(data, isLeader, false, false, false);

                    m_slotList[i].GetCharLeaderImage().SetActive(isLeader);
                    NGUITools.SetActive(m_slotList[i].GetCharSlotLockIcon(), false);

                    AtkValue += Mathf.Round(Stat[NobDefine.CHAR_STAT_TYPE.Attack]) + Mathf.Round(AddStat[NobDefine.CHAR_STAT_TYPE.Attack]);
                    DefValue += Mathf.Round(Stat[NobDefine.CHAR_STAT_TYPE.Defence]) + Mathf.Round(AddStat[NobDefine.CHAR_STAT_TYPE.Defence]);
                    HpVlue += Mathf.Round(Stat[NobDefine.CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(AddStat[NobDefine.CHAR_STAT_TYPE.HealthPoint]);

                    if(isLeader)
                    {
                        if(!data.skillDic.ContainsKey(NobDefine.SKILL_TYPE.Leader))
                        {
                            m_lbLeaderTip.text = LanguageManager.GetText("UiText_489");
                        }
                        else
                        {
                            m_lbLeaderTip.text = data.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc();
                        }
                    }
                }
            }
        }

        m_lbTotalAtk.text = Util.NumToCommaStr(AtkValue);
        m_lbTotalDef.text = Util.NumToCommaStr(DefValue);
        m_lbTotalVit.text = Util.NumToCommaStr(HpVlue);

        UpdateGarmunBattleSlot();
    }

    /// <summary>
    /// Clears all check marks, then marks every character placed in deck 1 or deck 2, whichever
    /// deck is shown. A character used by either deck therefore appears checked in the list.
    /// Missing character data is logged and skipped.
    /// </summary>
    public void UpdateGarmunBattleSlot()
    {
        m_charScrollView.CharacterSlotCheckOFF();

        foreach(KeyValuePair<NobDefine.DECK_POS, int> _item in Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_1).CharacterList)
        {
            if(!_item.Value.Equals(0))
            {
                CharData data = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(_item.Value);
                if (null == data)
                {
                    Debug.LogError("Not Found Value = " + _item.Value);
                }
                else
                {
                    m_charScrollView.SetSlotClick(data.dbIndex, true);
                }
            }
        }

        foreach (KeyValuePair<NobDefine.DECK_POS, int> _item in Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_2).CharacterList)
        {
            if (!_item.Value.Equals(0))
            {
                CharData data = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(_item.Value);
                if(null == data)
                {
                    Debug.LogError("Not Found Value = " + _item.Value);
                }
                else
                {
                    m_charScrollView.SetSlotClick(data.dbIndex, true);
                }
            }
        }
    }

    void Create_Scroll()
    {
        // Instantiates the character inventory scroll under this window, sets its filter to 0 and
        // its empty message to an empty string, and binds its click and press callbacks by name.
        Object obj1 = ResourcesLoader.Load("UI/Common/CharInvenScrollUI");
        GameObject slot = Instantiate(obj1) as GameObject;
        slot.transform.parent = m_transform;
        slot.transform.localPosition = Vector3.zero;
        slot.transform.localScale = Vector3.one;

        m_charScrollView = slot.GetComponent<SetCharScrollView>();
        m_charScrollView.Init(4);
        m_charScrollView.SetEmptyMessage(string.Empty);
        m_charScrollView.m_FilterNum = 0;
        m_charScrollView.UpdateMyCharSlotData(this.gameObject, "OnClickCharSlot", "OnPressCharSlot", false);
    }

    /// <summary>
    /// Routes a deck-slot click by mode. In leader mode, an empty slot cancels and an occupied slot
    /// sends a leader request for that character's position. In register mode, an empty slot gets
    /// the picked character unless its group clashes. An occupied slot becomes a swap, refused on
    /// deck 1 when it holds the leader. In normal mode, clicking a non-leader member of the shown
    /// deck sends a delete.
    /// </summary>
    void OnClickSlot(GameObject obj)
    {
        int index = obj.GetComponent<SlotData>().GetDBIndex();

        // check leader change
        if(isLeaderChange)
        {
            if(null == obj.GetComponent<SlotData>().GetCharData())
            {
                isLeaderChange = false;
                SetRegisterActive(false);
            }
            else
            {
                StartDeckLeader(noblesse.Define.TeamSettingType.SET_GARMUN_SOLO_LEADER, curDeckNum, Singleton<WorldData>.Instance.m_playerData.IsInDeckPos(curDeckNum, index), true);
                SetRegisterActive(false);
            }
        }
        else if(isRegister)
        {
            if(null == obj.GetComponent<SlotData>().GetCharData())
            {    
                // The group check spans both decks, so a picked character that is already placed
                // matches its own group and is refused.
                if(OnEqualGroupIndex(m_charData.tableData.groupIndex))
                {
                    CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0020");
                    SetRegisterActive(false);
                }
                else
                    StartDeckSetting(noblesse.Define.TeamSettingType.SET_GARMUN_SOLO_DECK, curDeckNum, obj.GetComponent<SetDeckPosition>().m_deckPosition, m_charData.dbIndex);
            }
            else
            {
                if(null != obj.GetComponent<SetDeckPosition>())
                {
                    // Recording the replaced character lets StartDeckSetting clear the slot and
                    // pass on leadership, and lets OnDeckAdd put the character back on failure.
                    m_registerDeckIndex = index;
                    if(NobDefine.DECK_NUM.GARMUN_DECK_1 == curDeckNum && Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(curDeckNum, m_registerDeckIndex))
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("UiText_524");
                        m_registerDeckIndex = 0;
                        SetRegisterActive(false);
                    }
                    else
                    {
                        if(OnEqualGroupIndex(m_charData.tableData.groupIndex))
                        {
                            CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0020");
                            m_registerDeckIndex = 0;
                            SetRegisterActive(false);
                        }
                        else
                            StartDeckSetting(noblesse.Define.TeamSettingType.SET_GARMUN_SOLO_DECK, curDeckNum, obj.GetComponent<SetDeckPosition>().m_deckPosition, m_charData.dbIndex);
                    }   
                }
            }
        }
        else
        {
            if(null != obj.GetComponent<SetDeckPosition>())
            {
                // On deck 1 the leader cannot be removed by a click; a toast is shown instead.
                if(NobDefine.DECK_NUM.GARMUN_DECK_1 == curDeckNum && Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(curDeckNum, index))
                {
                    CommonMsgBox.ShowToastMessageByStringKey("UiText_525");
                }
                else
                {
                    if(Singleton<WorldData>.Instance.m_playerData.IsInSelectDeck(curDeckNum, index))
                    {
                        if(index != 0)
                        {
                            // 선택된 가르문 애들은 해제 할수 있도록
                            StartDeckDelete(curDeckNum, index);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns true if any character in deck 1 or deck 2 shares the group index. Values 690 and 1
    /// are treated as a pair: checking 690 also matches 1, and checking 1 also matches 690. For any
    /// other value, RegisteredGroupIndex equals groupIndex, so the test is plain equality.
    /// </summary>
    bool OnEqualGroupIndex(int groupIndex)
    {
        int RegisteredGroupIndex = 0;
        if(groupIndex == 690) RegisteredGroupIndex = 1;
        else if(groupIndex == 1) RegisteredGroupIndex = 690;
        else RegisteredGroupIndex = groupIndex;

        foreach (KeyValuePair<NobDefine.DECK_POS, int> _item in Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_1).CharacterList)
        {
            if (!_item.Value.Equals(0))
            {
                if(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(_item.Value).tableData.groupIndex == groupIndex
                    || Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(_item.Value).tableData.groupIndex == RegisteredGroupIndex)
                {
                    return true;
                }
            }
        }
        foreach (KeyValuePair<NobDefine.DECK_POS, int> _item in Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_2).CharacterList)
        {
            if (!_item.Value.Equals(0))
            {
                if(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(_item.Value).tableData.groupIndex == groupIndex
                    || Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(_item.Value).tableData.groupIndex == RegisteredGroupIndex)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Picking a list character enters register mode and shows the overlay.
    /// </summary>
    void OnClickCharSlot(GameObject obj)
    {
        m_charData = obj.GetComponent<SlotData>().GetCharData();
        SetRegisterActive(true);
    }

    void OnPressCharSlot(GameObject obj)
    {
        CharData data = obj.GetComponent<SlotData>().GetCharData();
        // Disables the filter button's collider before the info popup opens.
        m_charScrollView.m_btnFilter.GetComponent<BoxCollider>().enabled = false;
        CommonMsgBox.instance.ShowCharInfoPopup(data);
    }

    /// <summary>
    /// Keeps the isRegister flag and the overlay's visibility in step.
    /// </summary>
    void SetRegisterActive(bool b)
    {
        isRegister = b;
        m_btnRegisterDark.gameObject.SetActive(isRegister);
    }

    /// <summary>
    /// Binds onChange to a named handler and passes the toggle's GameObject as its single argument,
    /// which is how OnClickDeckChange knows which tab fired.
    /// </summary>
    void ToggleOnChange(NoblessToggle toggle,GameObject obj,string functionName)
    {
        EventDelegate.Parameter ep = new EventDelegate.Parameter();
        ep.obj = obj;

        EventDelegate e0 = new EventDelegate(this, functionName);
        e0.parameters[0] = ep;
        EventDelegate.Add(toggle.onChange, e0);
    }

    // 가르문 삭제(해제) 패킷 보내기 
    void StartDeckDelete(NobDefine.DECK_NUM deckNum,int dataIndex)
    {
        // Sends a delete only when the character is found at a position in the deck; NONE means
        // there is nothing to remove.
        PlayerData player = Singleton<WorldData>.Instance.m_playerData;

        NobDefine.DECK_POS posNum = player.IsInDeckPos(deckNum, dataIndex);
        if(NobDefine.DECK_POS.NONE != posNum)
            StartDeckSetting(noblesse.Define.TeamSettingType.DEL_GARMUN_SOLO_DECK, deckNum, posNum, dataIndex);
    }

    /// 팀 등록,삭제
    public void StartDeckSetting(noblesse.Define.TeamSettingType type, NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, int uid)
    {
        // Applies the change to player data before sending, records the backup, then sends the
        // request. team_power is computed after the local change, so it reflects the new deck.
        noblesse.Request param = new noblesse.Request();
        param.command = noblesse.Request.Command.TEAM_SETTING;
        param.team_setting = new noblesse.Request.TeamSetting();
        param.team_setting.type = type;
        param.team_setting.team_idx = (int)deckNum;
        param.team_setting.target_slot = (int)posNum;
        param.team_setting.hero_uid = uid;

        ///add setting
        if(type == noblesse.Define.TeamSettingType.SET_GARMUN_SOLO_DECK)
        { 
            // On a swap, leadership passes to the incoming uid if the replaced character led the
            // deck. The slot is emptied before the new character is set.
            if(m_registerDeckIndex != 0)
            {
                if(Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(deckNum, m_registerDeckIndex))
                {
                    Singleton<WorldData>.Instance.m_playerData.GetDeck(deckNum).DeckLeader = uid;
                }
               
                Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(deckNum, posNum , true);
            }

            Singleton<WorldData>.Instance.m_playerData.SetDeckData(deckNum, posNum, uid, false, true);
            // The backup records the slot's character after the set, which is the incoming one.
            OnBackUp(deckNum, posNum, NobDefine.DECK_POS.NONE, Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter(deckNum, posNum));
            param.team_setting.team_power = Util.GetGarmunDeckStat(deckNum);
            Singleton<SoundManager>.Instance.PlayUISound("ui_charequip");
            // OnDeckAdd serves as both callbacks and branches on res.result.
            Singleton<NetWork.NetworkManager>.Instance.Send(param, OnDeckAdd, OnDeckAdd, true);
        }
        // delete setting
        else if(type == noblesse.Define.TeamSettingType.DEL_GARMUN_SOLO_DECK)
        {   
            // The slot is emptied locally first; the backup keeps uid so that a failed reply can
            // restore it.
            Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(deckNum, posNum, false);
            OnBackUp(deckNum, posNum, NobDefine.DECK_POS.NONE, uid);
            param.team_setting.team_power = Util.GetGarmunDeckStat(deckNum);
            Singleton<SoundManager>.Instance.PlayUISound("ui_charreleasae");
            Singleton<NetWork.NetworkManager>.Instance.Send(param, OnDeckDel, OnDeckDel, true);
        }
    }

    void OnBackUp(NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, NobDefine.DECK_POS savePosNum, int dataIndex)
    {
        // Only one snapshot is kept, and each call overwrites it.
        BackUp_DeckNum = deckNum;
        BackUp_PosNum = posNum;
        BackUp_SavePosNum = savePosNum;
        BackUp_DataIndex = dataIndex;
    }

    public void OnDeckAdd(noblesse.Response res)
    {
        // On success, a pending leader choice is sent without a redraw. If the replaced character
        // is still reported as leader, a leader request is sent for its position. Register mode is
        // then closed and the deck redrawn.
        if(res.result == noblesse.Response.Result.SUCCESS)
        {
            // 팀 등록 후 대장 변경이 실패 했다면 대장 변경하기
            if(NobDefine.DECK_POS.NONE != Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos())
            {
                StartDeckLeader(noblesse.Define.TeamSettingType.SET_GARMUN_SOLO_LEADER, curDeckNum, Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos(), false);
            }

            // 팀 등록 후 캐릭터 교채 했다면 뺀 캐릭터의 덱 자리를 대장으로 변경하기
            if(m_registerDeckIndex != 0)
            {
                if(Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(curDeckNum, m_registerDeckIndex))
                {
                    StartDeckLeader(noblesse.Define.TeamSettingType.SET_GARMUN_SOLO_LEADER, curDeckNum, Singleton<WorldData>.Instance.m_playerData.IsInDeckPos(curDeckNum, m_registerDeckIndex), false);
                }
            }
            // for update deck character
            SetRegisterActive(false);
            m_registerDeckIndex = 0;
            UpdateDeckInfo(curDeckNum);
        }
        else
        {
            // On failure, m_registerDeckIndex tells a swap apart from a plain add. A swap puts the
            // replaced character back in the backed-up slot; a plain add only empties the slot.
            if(m_registerDeckIndex != 0)
            {
                // On a failed replacement the leader is moved back and the replaced character is put
                // back in the backed-up slot.
                if(Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(BackUp_DeckNum, BackUp_DataIndex))
                {
                    Singleton<WorldData>.Instance.m_playerData.GetDeck(BackUp_DeckNum).DeckLeader = m_registerDeckIndex;
                }
                Singleton<WorldData>.Instance.m_playerData.SetDeckData(BackUp_DeckNum, BackUp_PosNum, m_registerDeckIndex, false, true);
            }
            else
                Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(BackUp_DeckNum, BackUp_PosNum, false);
            m_registerDeckIndex = 0;
            // for  rollback
            UpdateDeckInfo(curDeckNum);
            // The toast shows the result code's enum name.
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    public void OnDeckDel(noblesse.Response res)
    {
        if(res.result == noblesse.Response.Result.SUCCESS)
        {
            // The slot to clear comes from the response, not from curDeckNum.
            NobDefine.DECK_NUM deckNum = (NobDefine.DECK_NUM)res.team_setting.team_idx;
            NobDefine.DECK_POS posNum = (NobDefine.DECK_POS)res.team_setting.target_slot;
            Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(deckNum, posNum, false);

            // 팀 등록 후 대장 변경이 실패했다면 대장 변경하기
            if(NobDefine.DECK_POS.NONE != Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos())
            {
                StartDeckLeader(noblesse.Define.TeamSettingType.SET_GARMUN_SOLO_LEADER, curDeckNum, Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos(), false);
            }
            // for regist again
            UpdateDeckInfo(curDeckNum);
        }
        else
        {
            // Puts the backed-up character back in its slot.
            Singleton<WorldData>.Instance.m_playerData.SetDeckData(BackUp_DeckNum, BackUp_PosNum, BackUp_DataIndex, false, true);
            // for rollback
            UpdateDeckInfo(curDeckNum);
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    void OnClickDeckChange(GameObject obj)
    {
        // leader change
        if(NobDefine.DECK_POS.NONE != Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos())
        {
            isLeaderChange = true;
            SendDeckLeader();
        }

        if(isToggleSound)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
        }
        else
        {
            isToggleSound = true;
        }

        // Only the toggle whose GameObject fired is set on; both label colors are then refreshed.
        m_toggle_1.Set((obj == m_toggle_1.gameObject));
        m_toggle_1.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_2.Set((obj == m_toggle_2.gameObject));
        m_toggle_2.GetComponent<UIToggleChangeLabelColor>().invalidate();

        curDeckNum = (NobDefine.DECK_NUM)obj.GetComponent<DeckNumData>().m_deckNum;
        UpdateDeckInfo(curDeckNum);
    }

    public void SendDeckLeader()
    {
        PlayerData player = Singleton<WorldData>.Instance.m_playerData;
        // Sends only when a leader position is pending and the current deck is not empty. All
        // leader marks are hidden until the reply, and isUpdate false means the reply does not
        // redraw.
        NobDefine.DECK_POS posNum = player.GetSendDeckPos();

        if (posNum != NobDefine.DECK_POS.NONE && !player.GetCurDeckEmpty())
        {
        	for (int i = 0; i < m_slotList.Count; ++i)
        	{
        		m_slotList[i].GetCharLeaderImage().SetActive(false);
        	}

            StartDeckLeader(noblesse.Define.TeamSettingType.SET_GARMUN_SOLO_LEADER, curDeckNum, posNum, false);
        }
    }

    /// 팀 대장 변경
    public void StartDeckLeader(noblesse.Define.TeamSettingType type, NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, bool isUpdate)
    {
        noblesse.Request param = new noblesse.Request();
        param.command = noblesse.Request.Command.TEAM_SETTING;
        param.team_setting = new noblesse.Request.TeamSetting();
        param.team_setting.type = type;
        param.team_setting.team_idx = (int)deckNum;
        param.team_setting.target_slot = (int)posNum;
        // isUpdate is stored, not sent; OnDeckLeader reads it.
        isDeckUpdate = isUpdate;

        Singleton<NetWork.NetworkManager>.Instance.Send(param, OnDeckLeader);
    }

    public void OnDeckLeader(noblesse.Response res)
    {
        // The leader is taken from the deck and slot echoed in the response.
        Singleton<WorldData>.Instance.m_playerData.SetDeckLeader((NobDefine.DECK_NUM)res.team_setting.team_idx, (NobDefine.DECK_POS)res.team_setting.target_slot);
        Singleton<WorldData>.Instance.m_playerData.ResetLeaderInfo();

        if(isLeaderChange)
        {
            isLeaderChange = false;
        }

        if(isDeckUpdate)
        {
            UpdateDeckInfo(curDeckNum);
        }
    }

    public void UpdateCharSlot(bool IsScrollReset)
    {
        // Refreshes the scroll list with the same callbacks; IsScrollReset is passed through to
        // the scroll view.
        m_charScrollView.UpdateMyCharSlotData(this.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, IsScrollReset);
    }

    void OnDarkClose()
    {
        // Clicking the overlay cancels both modes.
        isLeaderChange = false;
        SetRegisterActive(false);
    }

    void OnClickLeaderChange()
    {
        // Sets both flags. OnClickSlot checks isLeaderChange first, so leader mode wins, while the
        // overlay is shown.
        isLeaderChange = true;
        SetRegisterActive(true);
    }
}
