/*
 * Lets the player preview and equip costumes on awakened characters. UiInit caches widgets, builds
 * a character scroll list and reuses the grid's first child as the slot template. Draw fills the
 * list and selects the lobby's current character if there is one. Selecting a character loads its
 * model, grows the slot grid and picks its worn costume through the slot-tap handler. That handler
 * stores the pick, rewires the equip button and updates the ribbons, the highlight and the model.
 * Equipping sends COSTUME_WEAR; on success it moves the costume off any other wearer and
 * reselects.
 */
using UnityEngine;
using System.Collections.Generic;

using noblesse;

public class WindowCostume : WindowBase
{
    /// <summary>
    /// Number of option and value label rows; SetCostumeOptionBox fills one row per ability entry,
    /// so a costume may list at most three abilities.
    /// </summary>
    readonly int Max_Costume_Option_Count = 3;

    Transform m_transform = null;
    #region UI

    //캐릭터 리스트
    SetCharScrollView m_charScrollUI;

    //캐릭터 이름, 랭크
    UISprite m_spCharRank;
    UILabel m_lbPrefix;
    UILabel m_lbCharName;

    Transform m_CostumeOptionBox;
    List<UILabel> m_lbCostumeOptions;
    List<UILabel> m_lbCostumeValues;

    //코스튬 리스트
    NoblessButton m_btnEquip;

    UIScrollView m_scrollView;
    UIGrid m_grid;
    List<CostumeItem> m_costumeItems;
    CostumeItem m_costumeItemPrefab = null;

    #endregion

    CharData m_selectCharData = null;
    /// <summary>
    /// 0 means no costume is picked, and OnEquipCostume refuses to send while it is 0.
    /// </summary>
    int m_selectCostumeIndex = 0;
    /// <summary>
    /// The player's owned entry for the picked costume, or null when it is not in the owned list;
    /// null makes the wear request send type and uid 0.
    /// </summary>
    CostumeShopData m_costumeShopData = null;

    public override void UiInit()
    {
        base.UiInit();
        m_transform = transform;

        m_spCharRank = m_transform.FindChild("sp_rank").GetComponent<UISprite>();
        m_lbPrefix = m_transform.FindChild("lb_prefix").GetComponent<UILabel>();
        m_lbCharName = m_transform.FindChild("lb_name").GetComponent<UILabel>();

        m_CostumeOptionBox = m_transform.FindChild("CostumeOptionBox").transform;
        m_lbCostumeOptions = new List<UILabel>();
        m_lbCostumeValues = new List<UILabel>();
        for (int i = 0; i < Max_Costume_Option_Count; ++i)
        {
            // Row labels use 1-based suffixes, lb_option_1 to lb_option_3.
            m_lbCostumeOptions.Add(m_transform.FindChild("CostumeOptionBox/lb_option_" + (i + 1)).GetComponent<UILabel>());
            m_lbCostumeValues.Add(m_transform.FindChild("CostumeOptionBox/lb_value_" + (i + 1)).GetComponent<UILabel>());
        }

        m_btnEquip = m_transform.FindChild("CostumeList/Btn_Equip").GetComponent<NoblessButton>();
        // OnClickCostumeEvent later swaps this target between OnEquipCostume and
        // MoveToCostumeShop.
        m_btnEquip.setMethod(this.gameObject, "OnEquipCostume");

        Object prefab = ResourcesLoader.Load("UI/Common/CharInvenScrollUI");

        GameObject go = Instantiate(prefab) as GameObject;
        m_charScrollUI = go.GetComponent<SetCharScrollView>();
        m_charScrollUI.transform.parent = transform;
        m_charScrollUI.transform.localPosition = Vector3.zero;
        m_charScrollUI.transform.localScale = Vector3.one;

        m_charScrollUI.Init(4, false);
        m_charScrollUI.SetEmptyMessage(string.Empty);
        m_charScrollUI.m_FilterNum = 0;
        m_charScrollUI.SetTopMenu(1);

        m_costumeItems = new List<CostumeItem>();

        m_scrollView = m_transform.FindChild("CostumeList/ScrollView").GetComponent<UIScrollView>();
        m_grid = m_transform.FindChild("CostumeList/ScrollView/Grid").GetComponent<UIGrid>();
        // The grid's existing child is both the clone template and slot 0, so the list never
        // starts empty and AddItem only clones slots beyond it.
        m_costumeItemPrefab = m_transform.FindChild("CostumeList/ScrollView/Grid/Child").GetComponent<CostumeItem>();
        m_costumeItemPrefab.Init();
        m_costumeItemPrefab.GetComponent<NoblessButton>().setMethod(this.gameObject, "OnClickCostumeEvent");

        m_costumeItems.Add(m_costumeItemPrefab);
    }

    protected override void Draw()
    {
        base.Draw();
        // Cleared on each draw so that equipping needs a fresh costume pick.
        m_selectCostumeIndex = 0;
        List<CharData> turnTableCharData = new List<CharData>();
        var tempList = Singleton<WorldData>.Instance.m_playerData.GetCharList();
        foreach (var item in tempList)
        {
            // Only awakened characters are listed.
            if (item.Value.tableData.wakenType != NobDefine.AWAKE_TYPE.Not_Awaken)
            {
                if (item.Value.tableData != null)
                {
                    turnTableCharData.Add(item.Value);
                }
            }
        }
        m_charScrollUI.UpdateSlotData(turnTableCharData, 4, this.gameObject
            , "OnClickCharSlot", "OnPressCharSlot", false, true);

        // Preselects the lobby's current character; that character must have a slot in the list
        // just filled.
        if (EventLobbyCharacter.Instance.CharacterData != null)
        {
            OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(EventLobbyCharacter.Instance.CharacterData.dbIndex).gameObject);
        }
    }

    private void OnDestroy()
    {
        m_lbCostumeOptions = null;
        m_lbCostumeValues = null;
        m_selectCharData = null;
    }

    //캐릭터 리스트 슬롯 클릭 이벤트
    void OnClickCharSlot(GameObject obj)
    {
        if (null == obj)
            return;

        CharData charData = obj.GetComponent<SlotData>().GetCharData();
        // Stored before the null check, so tapping an empty slot clears the selection and leaves
        // the rest of the window as it was.
        m_selectCharData = charData;

        if (charData == null)
        {
            return;
        }

        SetCharacterInfoName(charData.tableData.name, charData.str);
        SetCharacterInfoRank(charData);

        Vector3 pos = new Vector3(-200, -345, 0);
        LobbyUIManager.Instance.characterObjectManager.LoadCharacter(charData.tableData, pos, new Vector3(1.5f, 1.5f, 1.5f), charData.costumeIndex);
        LobbyUIManager.Instance.characterObjectManager.SetActive(true);
        SetCostumeOptionBox(null);
        var costumeTableDataList = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeInCharGroupIndex(charData.tableData.groupIndex);
        // AddItem only grows the list: with 1 slot and 4 costumes it clones 3, and with 6 slots
        // and 4 costumes it clones none while the loop below hides slots 4 and 5, which keep their
        // old data.
        AddItem(costumeTableDataList.Count);

        for (int i = 0; i < costumeTableDataList.Count; i++)
        {
            m_costumeItems[i].SetData(costumeTableDataList[i], charData.tableData);
        }

        for (int i = costumeTableDataList.Count; i < m_costumeItems.Count; i++)
        {
            m_costumeItems[i].gameObject.SetActive(false);
        }

        // A character in its basic costume selects the group's default costume index, otherwise
        // its worn index; either path ends in OnClickCostumeEvent, which sets the option box, the
        // button and the ribbons.
        if (charData.GetBasicCostume())
            SelectCostumeChild(Singleton<WorldData>.Instance.m_tableLoader.GetDefaultCostumeIndex(charData.tableData.groupIndex));
        else
            SelectCostumeChild(charData.costumeIndex);

        m_charScrollUI.SetSlotClick(charData.dbIndex, true, true);
    }

    void SelectCostumeChild(int tableIndex)
    {
        // Every slot whose table index equals tableIndex gets the click handler, and with
        // tableIndex 0 every basic slot matches instead; if nothing matches, the index stays 0 and
        // equipping is refused.
        m_selectCostumeIndex = 0; //초기화 해주고 셋팅해준다.
        for (int i = 0; i < m_costumeItems.Count; i++)
        {
            if (tableIndex.Equals(0) && m_costumeItems[i].GetBasicCostume())
            {
                OnClickCostumeEvent(m_costumeItems[i].gameObject);
            }
            else if (m_costumeItems[i].costumeTableData.tableIndex == tableIndex)
            {
                OnClickCostumeEvent(m_costumeItems[i].gameObject);
            }
        }
    }

    void SetCharacterInfoName(string fullName, int str)
    {
        // Splits at the last space: "Dark Night Knight" with str 3 gives prefix "Dark Night" and
        // name "Knight +3", while "Knight" with str 0 gives an empty prefix and "Knight".
        var lastWord = fullName.LastIndexOf(" ");
        string strValue = str > 0 ? Util.CombineString(" +", str.ToString()) : string.Empty;
        if (lastWord < 0)
        {
            m_lbPrefix.text = string.Empty;
            m_lbCharName.text = Util.CombineString(fullName, strValue);
        }
        else
        {
            m_lbPrefix.text = fullName.Substring(0, lastWord);
            string name = fullName.Substring(lastWord + 1, fullName.Length - (lastWord + 1));
            m_lbCharName.text = Util.CombineString(name, strValue);
        }
    }

    //캐릭터 랭크, 각성 이미지 설정
    void SetCharacterInfoRank(CharData charData)
    {
        // Unawakened ranks come from the table value, e.g. 4 gives Rank04; both awakened types use
        // fixed rank-6 sprites, and any other type leaves the sprite unchanged.
        if (charData.tableData.wakenType == NobDefine.AWAKE_TYPE.Not_Awaken)
        {
            m_spCharRank.spriteName = Util.CombineString("Rank0", charData.tableData.value.ToString());
        }
        else if (charData.tableData.wakenType == NobDefine.AWAKE_TYPE.PVE_Awaken)
        {
            m_spCharRank.spriteName = "PVE_Rank06";
        }
        else if (charData.tableData.wakenType == NobDefine.AWAKE_TYPE.PVP_Awaken)
        {
            m_spCharRank.spriteName = "PVP_Rank06";
        }
    }

    void AddItem(int count)
    {
        Transform prefabTransform = m_costumeItemPrefab.transform;

        // Starts from the current count so existing slots are reused; each clone is hidden,
        // initialized and wired to the same click handler.
        for (int i = m_costumeItems.Count; i < count; ++i)
        {
            Transform item = (Transform)Object.Instantiate(prefabTransform);
            CostumeItem costumeItem = item.GetComponent<CostumeItem>();

            m_costumeItems.Add(costumeItem);
            item.parent = m_grid.transform;
            item.localScale = Vector3.one;
            item.localPosition = Vector3.zero;
            item.gameObject.SetActive(false);
            costumeItem.Init();
            costumeItem.GetComponent<NoblessButton>().setMethod(this.gameObject, "OnClickCostumeEvent");
        }

        m_grid.Reposition();
    }

    void OnClickCostumeEvent(GameObject obj)
    {
        CostumeItem costumeItem = obj.GetComponent<CostumeItem>();
        NobTableData.CostumeTableData costumeTabelData = costumeItem.costumeTableData;
        NobTableData.CharTableData charTableData = costumeItem.charTableData;

        // A slot that never received SetData has null rows and stops here.
        if (costumeTabelData == null || charTableData == null)
        {
            CommonMsgBox.ShowToastMessage("Invaild Resources");
            return;
        }

        //초기화
        SetCostumeOptionBox(null);

        m_costumeShopData = costumeItem.costumeShopData;
        m_selectCostumeIndex = costumeTabelData.tableIndex;

        // Nothing changes when a basic slot is picked while the character already wears its basic
        // costume, so the button is hidden.
        if (costumeItem.GetBasicCostume() && m_selectCharData.GetBasicCostume())
        {
            m_btnEquip.gameObject.SetActive(false);
        }
        else if (costumeItem.costumeTableData.type == NobDefine.COSTUMESHOP_PERIOD_TYPE.LIMIT)
        {
            SetCostumeOptionBox(costumeItem.costumeTableData);

            if (costumeItem.isBuyCostume)
            {
                m_btnEquip.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("Costume.02");
                m_btnEquip.setMethod(this.gameObject, "OnEquipCostume");
                m_btnEquip.gameObject.SetActive((costumeItem.costumeTableData.tableIndex == m_selectCharData.costumeIndex) ? false : true);
            }
            else if (costumeItem.costumeTableData.grade == 2)
            {
                m_btnEquip.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_695");
                m_btnEquip.setMethod(this.gameObject, "MoveToCostumeShop");
                m_btnEquip.gameObject.SetActive(true);
            }
            else
            {
                m_btnEquip.gameObject.SetActive(false);
            }
        }
        else
        {
            m_btnEquip.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("Costume.02");
            m_btnEquip.setMethod(this.gameObject, "OnEquipCostume");
            // Hidden when the picked costume is the one this character already wears.
            m_btnEquip.gameObject.SetActive((costumeItem.costumeTableData.tableIndex == m_selectCharData.costumeIndex) ? false : true);
        }

        for (int i = 0; i < m_costumeItems.Count; i++)
        {
            // The ribbon marks what the character wears: every basic slot when it is in its basic
            // costume, otherwise the slot matching its costumeIndex; only the tapped slot gets the
            // check highlight.
            if (m_selectCharData.GetBasicCostume())
            {
                if (m_costumeItems[i].GetBasicCostume())
                {
                    m_costumeItems[i].SetActiveRibon(true);
                }
                else
                {
                    m_costumeItems[i].SetActiveRibon(false);
                }
            }
            else
            {
                if (m_costumeItems[i].costumeTableData.tableIndex == m_selectCharData.costumeIndex)
                {
                    m_costumeItems[i].SetActiveRibon(true);
                }
                else
                {
                    m_costumeItems[i].SetActiveRibon(false);
                }
            }

            m_costumeItems[i].SetActiveCheck(m_costumeItems[i].Equals(costumeItem) ? true : false);
        }

        Vector3 pos = new Vector3(-200, -345, 0);

        // Basic costumes load the model with costume index 0 instead of their table index.
        if (costumeItem.GetBasicCostume())
        {
            LobbyUIManager.Instance.characterObjectManager.LoadCharacter(charTableData, pos, new Vector3(1.5f, 1.5f, 1.5f), 0);
        }
        else
        {
            LobbyUIManager.Instance.characterObjectManager.LoadCharacter(charTableData, pos, new Vector3(1.5f, 1.5f, 1.5f), costumeTabelData.tableIndex);
        }

        LobbyUIManager.Instance.characterObjectManager.SetActive(true);
    }

    //코스튬 착용 버튼
    void OnEquipCostume()
    {
        if (m_selectCostumeIndex == 0)
        {
            CommonMsgBox.ShowToastMessage("착용할 코스튬을 선택하세요.");
            return;
        }

        NobTableData.CostumeTableData selectCostume = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(m_selectCostumeIndex);

        if (selectCostume == null)
        {
            Debuger.LogError("Not Found CostumeTableData ," + m_selectCostumeIndex);
        }

        if (selectCostume.type.Equals(NobDefine.COSTUMESHOP_PERIOD_TYPE.LIMIT))
        {
            // A limited costume that a character already wears needs confirmation before it moves,
            // otherwise it is sent at once; non-limited costumes always ask, and the box calls
            // SendSetHeroCostume or CloseWindow on this object by name.
            if (Singleton<WorldData>.Instance.m_playerData.GetWearCostumeCharacter(m_selectCostumeIndex) != null)
            {
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("Costume.07"),
                        26, this.gameObject, "SendSetHeroCostume", null, "CloseWindow", UIWidget.Pivot.Center);
            }
            else
                SendSetHeroCostume();
        }
        else
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, "코스튬을 착용하시겠습니까?",
                        26, this.gameObject, "SendSetHeroCostume", null, "CloseWindow", UIWidget.Pivot.Center);
        }
    }

    void SendSetHeroCostume()
    {
        // Closes the confirmation box; this method is also reached directly when no box was shown.
        CommonMsgBox.close();
        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.COSTUME_WEAR;
        req.costume_wear = new noblesse.Request.CostumeWear();
        req.costume_wear.hero_uid = m_selectCharData.dbIndex;

        // An unowned pick sends only the table index, with type and uid 0, while an owned pick
        // sends the owned copy's uid and index and the type from that index's table row.
        if (m_costumeShopData == null)
        {
            req.costume_wear.costume_type = 0;
            req.costume_wear.costume_uid = 0;
            req.costume_wear.costume_index = m_selectCostumeIndex;
        }
        else
        {
            NobTableData.CostumeTableData ownTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(m_costumeShopData.costumeIdx);
            req.costume_wear.costume_type = (int)ownTableData.type;
            req.costume_wear.costume_uid = m_costumeShopData.uID;
            req.costume_wear.costume_index = m_costumeShopData.costumeIdx;
        }

        // Both success and failure go to OnReceiveCostume, which checks the result code.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReceiveCostume, OnReceiveCostume, true);
    }

    void OnReceiveCostume(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            //다른 캐릭터에 착용하고 있다면 벗긴다.
            if (Singleton<WorldData>.Instance.m_playerData.GetWearCostumeCharacter(m_selectCostumeIndex) != null)
            {
                // Clears the costume from whichever character the player data reports wearing the
                // currently selected index.
                Singleton<WorldData>.Instance.m_playerData.GetWearCostumeCharacter(m_selectCostumeIndex).costumeIndex = 0;
            }

            //이제 장착을 한다
            Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(res.costume_wear.hero_uid).costumeIndex = res.costume_wear.costume_index;

            // The new wearer is found by the hero uid in the response, and SelectCostumeChild then
            // reruns the click handler so the ribbons and the button show the new state.
            SelectCostumeChild(res.costume_wear.costume_index);
		}
		else
		{
			// Failures show the result code's name as a toast.
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
    }

    //코스튬 상점으로 이동
    void MoveToCostumeShop()
    {
        EventLobbyShop.Instance.EmptyCurrency(NobDefine.SHOP_TYPE.COSTUMESHOP);
    }

    void SetCostumeOptionBox(NobTableData.CostumeTableData tableData)
    {
        if (tableData == null)
        {
            m_CostumeOptionBox.gameObject.SetActive(false);
        }
        else
        {
            // The box starts hidden and is shown only if at least one ability has a real stat
            // type, so a costume whose abilities are all None keeps it hidden.
            m_CostumeOptionBox.gameObject.SetActive(false);

            var tmpList = tableData.costumeAbilityDic.GetEnumerator();
            int idx = 0;
            while (tmpList.MoveNext())
            {
                NobTableData.CostumeAbility ability = tmpList.Current.Value;
                if (ability.statType != NobDefine.CHAR_STAT_TYPE.None)
                {
                    m_lbCostumeOptions[idx].text = Util.GetStatTitleName(ability.statType);
                    m_lbCostumeValues[idx].text = Util.CombineString("+", Util.NumToCommaStr(ability.value));
                    m_CostumeOptionBox.gameObject.SetActive(true);
                }
                else
                {
                    // None entries blank their row but still use an index, and rows past the
                    // dictionary's count keep whatever text they held before.
                    m_lbCostumeOptions[idx].text = string.Empty;
                    m_lbCostumeValues[idx].text = string.Empty;
                }
                idx++;
            }
        }
    }
}
