/*
 * Runs the evolution screen: one target character, a stone-cost slot and material characters
 * chosen from the lobby scroll list. Init clones four slots under BG_2/Default_0 to Default_3;
 * slot 0 shows the stone cost and slots 1 to 3 show materials and send clicks to
 * EventLobbyCharacter. Show calls Draw, which records the target's db index in EvolutionIndex,
 * clears the materials and fills in cost, counters and price. SetMaterialCharacter toggles entries
 * in m_materialCharList and redraws the slots. RequestEvolutionPopup checks gold, stone and a full
 * material set before a confirm popup that calls StartEvolution, and OnEvolution rebuilds the
 * evolved character locally from the server reply.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;

/// <summary>
/// Character each information popup
/// </summary>
public class OnCharacterEvolution : MonoBehaviour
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
    /// Target default status
    /// </summary>
    private OnDefaultStat m_targetStat;
    /// <summary>
    /// Target name
    /// </summary>
    private UILabel m_lbTargetName;

    private List<GameObject> m_defaults = new List<GameObject>();

    /// <summary>
    /// Evolution Button
    /// </summary>
    private NoblessButton m_evolutionButton;

    /// <summary>
    /// Wired to Close, which returns the lobby to the character info view.
    /// </summary>
    private NoblessButton m_btnClose;

    /// <summary>
    /// Evolution price
    /// </summary>
    private UILabel m_evolutionPriceLabel;

    /// <summary>
    /// Help
    /// </summary>
    private NoblessButton m_btnHelp;

    /// <summary>
    /// Material List
    /// </summary>
    private List<SlotData> m_materialSlotList;
    /// <summary>
    /// Material index
    /// key : dbIndex
    /// value : char data
    /// </summary>
    private Dictionary<int, CharData> m_materialCharList;
    /// <summary>
    /// Show the owned count of each of the three stone currencies, refreshed in Draw.
    /// </summary>
    private UILabel m_evolAttackCount;
    private UILabel m_evolDefenceCount;
    private UILabel m_EvolRecoveryCount;

    /// <summary>
    /// Rank
    /// </summary>
    private UISprite m_spRank;

    /// <summary>
    /// Db index of the character being evolved; 0 means none has been drawn, and
    /// RequestEvolutionPopup returns early on it.
    /// </summary>
    private int m_evolutionIndex;

    /// <summary>
    /// Accesses m_materialCharList
    /// </summary>
    public Dictionary<int, CharData> MaterialCharList
    {
        // Keyed by db index, so the same character cannot appear twice as material; StartEvolution
        // sends these keys as material uids.
        get
        {
            return m_materialCharList;
        }
        set
        {
            m_materialCharList = value;
        }
    }

    /// <summary>
    /// Accesses m_evolutionIndex
    /// </summary>
    public int EvolutionIndex
    {
        get
        {
            return m_evolutionIndex;
        }
        set
        {
            m_evolutionIndex = value;
        }
    }


    /// <summary>
    /// Initialize OnCharacterEvolution
    /// </summary>
    public void Init()
    {
        objectPath = ResourcesLoader.Load("UI/Common/Slot");
        m_transform = transform;
        m_materialCharList = new Dictionary<int, CharData>();

        // InitSlot
        m_targetInfo = m_transform.FindChild("BG_1");
        slotObj = Instantiate(objectPath) as GameObject;
        slotObj.transform.parent = m_targetInfo;
        // Unlike the material slots, the target slot sits at a fixed offset under BG_1 rather than
        // at a placeholder's position.
        slotObj.transform.localPosition = new Vector3(0f, 68.0f, 0f);
        slotObj.transform.localScale = Vector3.one;
        m_targetSlot = slotObj.GetComponent<SlotData>();
        m_targetSlot.Init(true, null, "empty");
        // TargetStatus
        m_targetStat = m_transform.FindChild("BG_1/DefaultStat").GetComponent<OnDefaultStat>();
        m_targetStat.Init();
        // TargetName
        m_lbTargetName = m_transform.FindChild("BG_1/name").GetComponent<UILabel>();

        // Init MaterialList
        m_materialSlotList = new List<SlotData>();
        // Four slots are built; each is parented to its BG_2/Default_i placeholder at the local
        // origin, so the list index matches the placeholder number.
        for (int i = 0; i < 4; i++)
        {
            m_defaults.Add(m_transform.FindChild("BG_2/Default_" + i).gameObject);
            slotObj = Instantiate(objectPath) as GameObject;
            slotObj.transform.parent = m_transform.FindChild("BG_2/Default_" + i).transform;
            slotObj.transform.localPosition = Vector3.zero;
            slotObj.transform.localScale = Vector3.one;
            SlotData slotData = slotObj.GetComponent<SlotData>();

            // Slot 0 gets no click receiver because it only shows the stone cost; slots 1 to 3
            // send "OnClickCharSlot" to EventLobbyCharacter's object.
            if (i == 0)
            {
                slotData.Init(true, null, "empty");
            }else
            {
                slotData.Init(true, EventLobbyCharacter.Instance.gameObject, "OnClickCharSlot");
            }           
            m_materialSlotList.Add(slotData);
        }

        m_evolAttackCount = m_transform.FindChild("BG_StoneInven/Stone_Attack/value").GetComponent<UILabel>();
        m_evolDefenceCount = m_transform.FindChild("BG_StoneInven/Stone_Defence/value").GetComponent<UILabel>();
        m_EvolRecoveryCount = m_transform.FindChild("BG_StoneInven/Stone_Health/value").GetComponent<UILabel>();
        
        //Rank Sprite
        m_spRank = m_transform.FindChild("BG_Sucmsg/star").GetComponent<UISprite>();

        // EvolutionButton
        m_evolutionButton = m_transform.FindChild("Button_Evolution").GetComponent<NoblessButton>();
        m_evolutionButton.setMethod(gameObject, "RequestEvolutionPopup");

        m_btnClose = m_transform.FindChild("Btn_Close").GetComponent<NoblessButton>();
        m_btnClose.setMethod(gameObject, "Close");

        // EvolutionPrice
        m_evolutionPriceLabel = m_transform.FindChild("BG_NeedGold/value").GetComponent<UILabel>();

        //Help Button
        m_btnHelp = m_transform.FindChild("btnHelp").GetComponent<NoblessButton>();
        m_btnHelp.setMethod(gameObject, "ShowHelpUI");

        // Init leaves the object inactive; Show here only draws and does not change active state.
        NGUITools.SetActive(gameObject, false);
    }


    /// <summary>
    /// Draw UI
    /// </summary>
    public void Draw(CharData charData)
    {
        // A null character returns before the tutorial check and before the materials are cleared,
        // so the previous selection stays.
        if (charData == null)
        {
            return;
        }

        Singleton<TutorialManager>.Instance.CheckContentTutorial(TUTORIAL_CONTENT.CharacterEvolution);
        
        // Materials are dropped and slots from index 1 on are reset; slot 0 is skipped because the
        // cost item overwrites it below.
        m_materialCharList.Clear();

        for(int i = 1; i < m_materialSlotList.Count; i++)
        {
            m_materialSlotList[i].Reset();
        }

        // The lobby mode is set to evolution before EvolutionSlotUpdate runs.
        EventLobbyCharacter.Instance.CharSlotActionType = NobDefine.CharSlot_ActionType.Evolution;
        EventLobbyCharacter.Instance.EvolutionSlotUpdate();

        // Only the db index is kept; RequestEvolutionPopup and OnEvolution fetch the character
        // again through it.
        EvolutionIndex = charData.dbIndex;

        NobTableData.CharCostTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);

        // evolIndex gives the stone's item type and evolCount its amount; the slot is marked
        // enough when the owned count reaches evolCount.
        ItemData itemData = new ItemData(data.evolIndex);
        itemData.amount = data.evolCount;
        m_materialSlotList[0].SetItemData(itemData, false, false, true);
        m_materialSlotList[0].SetItemEnoughAmountCheck(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(itemData.tableData.type) >= itemData.amount);

        m_targetSlot.SetCharData(charData);
        // TargetStat        
        m_targetStat.Set(charData, "EFB720FF");
        // TargeName
        m_lbTargetName.text = charData.tableData.name;

        m_evolAttackCount.text = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_EvolveATK).ToString();
        m_evolDefenceCount.text = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_EvolveDEF).ToString();
        m_EvolRecoveryCount.text = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_EvolveSUP).ToString();

        // The rank sprite shows the grade after evolution, so value 3 gives "Rank04"; the 1.2
        // scale is applied after MakePixelPerfect and enlarges the native-size sprite.
        m_spRank.spriteName = "Rank0" + (charData.tableData.value + 1);
        m_spRank.MakePixelPerfect();
        m_spRank.transform.localScale = Vector3.one * 1.2f;

        // The price label shows evolGold, which RequestEvolutionPopup later checks against owned
        // gold.
        m_evolutionPriceLabel.text = Util.IntToStrBySpecificCulture(data.evolGold);
    }

    /// <summary>
    /// Set material slot
    /// </summary>
    /// <param name="charData">Chat data</param>
    public void SetMaterialCharacter(CharData charData)
    {
        // A second click on a chosen character removes it and unmarks it in the scroll list. A new
        // character is added only while below MAX_EVOLUTION_CHARACTER_COUNT. At the limit, a toast
        // is shown and the method returns without redrawing the slots.
        if (m_materialCharList.ContainsKey(charData.dbIndex))
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_charrelease", 0f, 1f);
            m_materialCharList.Remove(charData.dbIndex);
            EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(charData.dbIndex, false, false);
        }
        else
        {
            if (m_materialCharList.Count < NobDefine.Constant.MAX_EVOLUTION_CHARACTER_COUNT)
            {
                Singleton<SoundManager>.Instance.PlayUISound("ui_charequip", 0f, 1f);
                m_materialCharList.Add(charData.dbIndex, charData);
            }else{
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_294"));    //재료가 최대 카드 수량임을 알림 시전
                return;
            }
        }

        MaterialSlotUpdate();
    }

    /// <summary>
    /// Reserch Material character
    /// </summary>
    /// <param name="charData">Chat data</param>
    /// <returns>Bool</returns>
    public bool IsContainCharacter(CharData charData)
    {
        // Matches by db index, so a different CharData instance for the same character still
        // counts as contained.
        return m_materialCharList.ContainsKey(charData.dbIndex);
    }

    /// <summary>
    /// Material update
    /// </summary>
    private void MaterialSlotUpdate()
    {
        // Material slots are emptied first so that removed characters do not stay visible after
        // the refill.
        for (int i = 1; i < m_materialSlotList.Count; i++)
        {
            m_materialSlotList[i].Reset();
        }

        SetSlotClickPosition();
    }

    /// <summary>
    /// Clears every scroll-list mark, then marks each material and puts it into slots 1, 2 and so
    /// on in dictionary enumeration order. A null slot entry is skipped without advancing idx, so
    /// that character is neither marked nor shown.
    /// </summary>
    public void SetSlotClickPosition()
    {
        Dictionary<int, CharData>.Enumerator e = m_materialCharList.GetEnumerator();
        EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
        int idx = 1;
        while (e.MoveNext())
        {
            if (m_materialSlotList[idx] != null)
            {
                EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(e.Current.Key, true, false);
                m_materialSlotList[idx].SetCharData(e.Current.Value);// 재료 슬롯에 넣음
                idx++;
            }
        }
    }

    /// <summary>
    /// Show Evolution UI
    /// </summary>
    public void Show(CharData charData)
    {
        // Showing the screen is only a redraw for the given character.
        Draw(charData);
    }

    /// <summary>
    /// Close popup
    /// </summary>
    private void Close()
    {
        // Closing is done by switching the lobby action to the character info view rather than
        // hiding this object directly.
        EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.Character_Info);
    }

    /// <summary>
    /// Evoloution request match check up
    /// </summary>
    private void RequestEvolutionPopup()
    {
        // Zero means Draw has not yet recorded a target.
        if (EvolutionIndex == 0)
        {
            return;
        }

        // The target and its cost row are re-read from player data, so the checks use current
        // tables and currency rather than what Draw displayed.
        CharData targetCharData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EvolutionIndex);

        NobTableData.CharCostTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(targetCharData.tableData.coIndex);

        // Checks run in order gold, stone, then materials, and the first failure returns. Too
        // little gold opens the lack-goods popup for gold.
        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < data.evolGold)
        {
            // 골드 없으니 구매 할거니? 창 띄우기
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
            return;
        }

        // evolIndex is cast to an item type so the owned stone count can be compared with
        // evolCount.
        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency((NobDefine.ITEM_TYPE)data.evolIndex) < data.evolCount)
        {
            // 진화석이 부족합니다 토스트메시지
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_284"))));
            return;
        }

        // The set must be exactly full, because SetMaterialCharacter never lets the count go above
        // the maximum.
        if (m_materialCharList.Count < NobDefine.Constant.MAX_EVOLUTION_CHARACTER_COUNT)
        {
            // 진화 슬롯을 가득 채워 주십시오. 토스트 메시지 출력됨.
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_295"))));
            return;
        }

        // The confirm popup calls StartEvolution by name, so renaming it disconnects the confirm
        // button.
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Character_Evolution, false, gameObject, "StartEvolution", string.Empty, string.Empty, null, "Close");
    }

    /// <summary>
    /// StartEvolution
    /// </summary>
    private void StartEvolution()
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        //Evolution request format
        Request request = new Request();
        request.command = Request.Command.HERO_EVOLUTION;
        request.hero_evolution = new Request.HeroEvolution();
        request.hero_evolution.event_info = new Common.EventQuestAction();

        // event_update is true only when there are quest clear actions, and then they are appended
        // to the request.
        List<Common.EventQuestAction.UpdateAction> list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_EVOLUTION);

        if (list.Count == 0)
        {
            request.hero_evolution.event_info.event_update = false;
        }
        else
        {
            request.hero_evolution.event_info.event_update = true;
            request.hero_evolution.event_info.update_list.AddRange(list);
        }

        request.hero_evolution.hero_uid = EvolutionIndex;
        // Material uids are the dictionary keys, meaning the db indexes of the selected
        // characters.
        request.hero_evolution.material_uids.AddRange(m_materialCharList.Keys);

        // One callback handles both outcomes by branching on res.result.
        Singleton<NetWork.NetworkManager>.Instance.Send(request, OnEvolution, OnEvolution, true);
    }

    /// <summary>
    /// Return result StarEvolution from server
    /// </summary>
    /// <param name="res">Server result</param>
    private void OnEvolution(Response res)
    {
        if (res.result == Response.Result.SUCCESS)
        {
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);//캐릭터 각성시 퀘스트클리어

            LobbyUIManager.Instance.m_lobbyPopupBox.Close();

            // The old record is fetched before it is removed so that its skills and items can be
            // carried over to the new one.
            CharData resEvolChar = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EvolutionIndex);//기존 진화카드에 정보
            Singleton<WorldData>.Instance.m_playerData.RemoveCharData(EvolutionIndex);//서버로 온 진화된 캐릭터(dbindex는 다르게올수잇으니)

            // The evolved character is built from the server's new hero id but keeps the old db
            // index, so EvolutionIndex and the scroll list still refer to it.
            CharData charData = new CharData(res.hero_evolution.new_hero_id);
            charData.dbIndex = EvolutionIndex;
            // The old skill dictionary object itself is reused. Each skill in the new table entry
            // is added at level 0 unless its table data is missing or a skill of that type is
            // already present.
            charData.skillDic = resEvolChar.skillDic;
            SerializableCollections.SerializableDictionary<NobDefine.SKILL_TYPE, int>.Enumerator skillEnum = charData.tableData.skillDic.GetEnumerator();
            while (skillEnum.MoveNext())//신규 스킬 테이블 만듬
            {
                SkillData newSkillData = new SkillData(skillEnum.Current.Value, 0);
                if (newSkillData.tableData != null && !charData.skillDic.ContainsKey(newSkillData.tableData.type))
                {
                    charData.skillDic.Add(skillEnum.Current.Key, newSkillData);
                }
            }
            // Equipped items carry over unchanged from the old record.
            charData.itemDataList = resEvolChar.itemDataList; //기존 카드인 runes 정보

            Singleton<WorldData>.Instance.m_playerData.AddCharData(EvolutionIndex, charData, true); //생성한 카드 추가

            EventLobbyCharacter.Instance.CharacterData = charData;

            // Every material character is removed from player data; m_materialCharList itself is
            // cleared only on the next Draw.
            foreach (KeyValuePair<int, CharData> kv in m_materialCharList)//재물 캐릭터 out
            {
                Singleton<WorldData>.Instance.m_playerData.RemoveCharData(kv.Key);
            }

            NobTableData.CharTableData evolutionData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(charData.tableIndex);

            PopupGacha.instance.Show(); //연출
            PopupGacha.instance.CharEvol(null, evolutionData);

            // The evolution quest count rises by one before NaviManager is asked whether a quest
            // is now complete.
            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_EVOLUTION, 1, false);

            if (Singleton<NaviManager>.Instance.IsCompleteQuest())
            {
                Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
            }

            // Gold drops by the server's use_money, and the stone type comes from the evolved
            // character's cost row.
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Gold, -res.hero_evolution.use_money);

            NobTableData.CharCostTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);

            // Spending is logged to the SDK manager only when the cost item type is Ruby.
            if (data.evolIndex == (int)NobDefine.ITEM_TYPE.Ruby)
            {
                Singleton<SDKManager>.Instance.LogSpendCredits("Character", "Evolution", res.hero_evolution.use_stone);
            }

            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency((NobDefine.ITEM_TYPE)data.evolIndex, -res.hero_evolution.use_stone);

            // A system chat message is sent only when the evolved grade is above
            // LIMIT_SYSTEM_MESSAGE_GRADE.
            if (charData.tableData.value > NobDefine.Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
            {
                //메시지 출력
                Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(NobDefine.CHAT_GETPAPH.Character_Evolution, true, charData.tableIndex, null, string.Empty);
            }

            // Scroll-list marks, the target slot and the price label are cleared, but
            // EvolutionIndex still holds the evolved character's db index.
            EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();

            m_targetSlot.Reset();
            m_evolutionPriceLabel.text = string.Empty;
        }
        else if (res.result == Response.Result.ITEM_COUNT_LACK)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_296")); // 수량이 부족합니다 토스트 메시지.
        }
        else if (res.result == Response.Result.MONEY_LACK)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
        }
        else
        {
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    /// <summary>
    /// Show help popup
    /// </summary>
    private void ShowHelpUI()
    {
        // Opens help with the game info tab and the evolution sub-tab indices.
        Util.CafeLinkHelp((int)NobDefine.CAFE_LINK_TAP_MENU.GAME_INFO, (int)NobDefine.CAFE_LINK_GAME_INFO_TAP_MENU.CHAR_EVOLUTION);
    }
}
