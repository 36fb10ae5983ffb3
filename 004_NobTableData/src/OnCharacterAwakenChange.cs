/*
 * Shows a hero beside the hero it would become through an awaken change, and sends the change
 * request. Init builds every slot from placeholder children and hides the panel, so it must run
 * before Draw or Show. Draw fills the current hero's slot, stat gauges and skills, then builds a
 * preview hero from the awaken table and shows the stone cost. TargetCharData, set in Draw, is the
 * shared state that the change button uses. The button opens a confirm popup, StartAwakenChange
 * sends the request, and OnChange applies the server's answer to the local hero and currency.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Buttons, slots and the popup call this class's private methods by name strings, such as
/// "RequestAwakeChangePopup" and "OnClickSlot", so renaming any of those methods silently breaks
/// its link.
/// </summary>
public class OnCharacterAwakenChange : MonoBehaviour
{
    Transform m_transform;

    //선택한 Slot,
    SlotData m_Main_AwakenSlot;
    UILabel m_lbMainName;

    //각성 Slot
    SlotData m_prevSlot;
    UILabel m_prevName;
    SlotData m_postSlot;
    UILabel m_postName;

    //스탯 표시
    Transform m_atkGauge;
    Transform m_defGauge;
    Transform m_hpGauge;

    //스킬슬롯
    NoblessButton m_btnHelp;
    /// <summary>
    /// Only skill types whose child transform exists get an entry in these maps, so the code
    /// iterates over them rather than indexing by every SKILL_TYPE.
    /// </summary>
    Dictionary<NobDefine.SKILL_TYPE, SlotData> m_prevSkillSlotList;
    Dictionary<NobDefine.SKILL_TYPE, SlotData> m_postSkillSlotList;

    NoblessButton m_btnAwakeChange;

    //필요개수
    UILabel m_needStone;

    /// <summary>
    /// Draw sets this, and RequestAwakeChangePopup, StartAwakenChange and OnChange read it.
    /// </summary>
    CharData m_targetCharData;

    public CharData TargetCharData { get { return m_targetCharData; } set { m_targetCharData = value; } }



    //Init
    public void Init()
    {
        m_transform = this.transform;

        // createSlot adds a new slot beside each placeholder transform; the placeholder object
        // itself stays in the hierarchy.
        m_Main_AwakenSlot = createSlot(m_transform.FindChild("SelectAwakenCharacter/Slot1"));
        m_prevSlot = createSlot(m_transform.FindChild("SelectAwakenCharacter/Prev/Slot"));
        m_postSlot= createSlot(m_transform.FindChild("SelectAwakenCharacter/Post/Slot"));

        m_atkGauge = m_transform.FindChild("SelectAwakenCharacter/Stat0");
        m_defGauge = m_transform.FindChild("SelectAwakenCharacter/Stat1");
        m_hpGauge = m_transform.FindChild("SelectAwakenCharacter/Stat2");

        m_prevSkillSlotList = new Dictionary<NobDefine.SKILL_TYPE, SlotData>();
        m_postSkillSlotList = new Dictionary<NobDefine.SKILL_TYPE, SlotData>();

        // Each child path is built from the integer value of the enum, so a type with value 2
        // looks up "SelectAwakenCharacter/Prev/Skill2"; a missing child just leaves that type out
        // of the map.
        foreach (NobDefine.SKILL_TYPE type in System.Enum.GetValues(typeof(NobDefine.SKILL_TYPE)))
        {
            var prev = m_transform.FindChild(Util.CombineString("SelectAwakenCharacter/Prev/Skill", ((int)type).ToString()));
            if(null != prev)
                m_prevSkillSlotList.Add(type, createSlot(prev));

            var post = m_transform.FindChild(Util.CombineString("SelectAwakenCharacter/Post/Skill", ((int)type).ToString()));
            if (null != post)
                m_postSkillSlotList.Add(type, createSlot(post));
        }        

        m_needStone = m_transform.FindChild("SelectAwakenCharacter/AwakeStone/value").GetComponent<UILabel>();
        m_needStone.text = "0";

        m_lbMainName = m_transform.FindChild("SelectAwakenCharacter/LB_MainName").GetComponent<UILabel>();
        m_lbMainName.text = string.Empty;
        m_prevName = m_transform.FindChild("SelectAwakenCharacter/Prev/Name").GetComponent<UILabel>();
        m_prevName.text = string.Empty;
        m_postName = m_transform.FindChild("SelectAwakenCharacter/Post/Name").GetComponent<UILabel>();
        m_postName.text = string.Empty;

        m_btnAwakeChange = m_transform.FindChild("Button_AwakenChange").GetComponent<NoblessButton>();
        m_btnAwakeChange.setMethod(this.gameObject, "RequestAwakeChangePopup", string.Empty, string.Empty);

        m_btnHelp = m_transform.FindChild("IC_Help").GetComponent<NoblessButton>();
        m_btnHelp.setMethod(this.gameObject, "ShowHelpUI", string.Empty, string.Empty);

        // The panel starts hidden, and Draw turns it on only as its last step.
        NGUITools.SetActive(this.m_transform.gameObject, false);
    }


    public void Draw(CharData charData)
    {
        // A null hero returns before anything changes, including the lobby selection.
        if (null == charData)
            return;

        // The lobby character list switches into awaken-change mode and marks this hero's slot
        // before the panel is filled.
        EventLobbyCharacter.Instance.CharSlotActionType = NobDefine.CharSlot_ActionType.AwakenChange;
        EventLobbyCharacter.Instance.AwakeChangeSlotUpdate();
        EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(charData.dbIndex, true, true);

        TargetCharData = charData;

        //원래 캐릭터 정보
        m_Main_AwakenSlot.SetCharData(TargetCharData, false, false, false, false);
        m_lbMainName.text = TargetCharData.tableData.name;

        //스탯 표시
        Dictionary<NobDefine.CHAR_STAT_TYPE, System.Single> basestat = charData.GetBaseStat(false);
        Dictionary<NobDefine.CHAR_STAT_TYPE, System.Single> addstat = charData.GetAddStat(basestat);

        // The shown value is base plus bonus; for example, a base attack of 1000 and a bonus of
        // 250 give 1250, which is rounded and formatted for the label.
        float StatAtk = basestat[NobDefine.CHAR_STAT_TYPE.Attack] + (float)addstat[NobDefine.CHAR_STAT_TYPE.Attack];
        float StatDef = basestat[NobDefine.CHAR_STAT_TYPE.Defence] + (float)addstat[NobDefine.CHAR_STAT_TYPE.Defence];
        float StatHp = basestat[NobDefine.CHAR_STAT_TYPE.HealthPoint] + (float)addstat[NobDefine.CHAR_STAT_TYPE.HealthPoint];

        // The fill ratio is the stat over the maximum for the hero's table value; for example,
        // 1250 against a maximum of 2500 fills half of the gauge.
        float atkAMount = StatAtk / Util.GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE.Attack, TargetCharData.tableData.value);
        float defAmount = StatDef / Util.GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE.Defence, TargetCharData.tableData.value);
        float hpAMount = StatHp / Util.GetCharacterMaxStat(NobDefine.CHAR_STAT_TYPE.HealthPoint, TargetCharData.tableData.value);

        m_atkGauge.FindChild("Gauge").GetComponent<UISprite>().fillAmount = atkAMount;
        m_atkGauge.FindChild("Stat").GetComponent<UILabel>().text = Util.IntToStrBySpecificCulture(Mathf.RoundToInt(StatAtk));
        m_defGauge.FindChild("Gauge").GetComponent<UISprite>().fillAmount = defAmount;
        m_defGauge.FindChild("Stat").GetComponent<UILabel>().text = Util.IntToStrBySpecificCulture(Mathf.RoundToInt(StatDef));
        m_hpGauge.FindChild("Gauge").GetComponent<UISprite>().fillAmount = hpAMount;
        m_hpGauge.FindChild("Stat").GetComponent<UILabel>().text = Util.IntToStrBySpecificCulture(Mathf.RoundToInt(StatHp));

        //Pre Skill 보여주기
        m_prevSlot.SetCharData(TargetCharData, false, false, false, false);
        m_prevName.text = TargetCharData.tableData.name;
        foreach (var kv in m_prevSkillSlotList)
        {
            if(TargetCharData.skillDic.ContainsKey(kv.Key))
                kv.Value.SetSkillData(TargetCharData.skillDic[kv.Key], false, true, false);
        }

        //각성캐릭터 
        int ChangeChar = Singleton<WorldData>.Instance.m_tableLoader.GetAwakenChangeCharIndex(TargetCharData.tableIndex);
        // Zero or a negative index means no awaken target was found; returning here skips the
        // preview, the cost and SetActive(true).
        if(ChangeChar <= 0)
        {
            Debuger.Log("Awaken Change Index Error!");
            return;
        }

        //변경되는 캐릭터
        CharData postChar = new CharData(ChangeChar);
        postChar.dbIndex = TargetCharData.dbIndex;
        postChar.str = TargetCharData.str;
        postChar.level = TargetCharData.level;
        postChar.transLv = TargetCharData.transLv;
        postChar.improveList.AddRange(TargetCharData.improveList);

        //Post Slot수정
        m_postSlot.SetCharData(postChar, false, false, false, false);
        m_postName.text = postChar.tableData.name;
        foreach (var kv in m_postSkillSlotList)
        {
            //보여줄 새로운 캐릭터의 스킬에 강화도 넣어줬습니다
            if(postChar.skillDic.ContainsKey(kv.Key))
            {
                // Enchant is copied only for skill types the original hero also has.
                if (TargetCharData.skillDic.ContainsKey(kv.Key))
                    postChar.skillDic[kv.Key].enchant = TargetCharData.skillDic[kv.Key].enchant;
                kv.Value.SetSkillData(postChar.skillDic[kv.Key], false, true, false);
            }                
        }

        // The same constant is used for the client-side check and for the local deduction after
        // success.
        m_needStone.text = NobDefine.Constant.AWAKEN_CHANGE_STONE_COUNT.ToString();

        this.m_transform.gameObject.SetActive(true);
    }

    public void Show(CharData charData)
    {
        EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(charData.dbIndex, true, true);
        Draw(charData);
    }

    #region Slot Function
    SlotData createSlot(Transform tr)
    {
        // The prefab is loaded on every call; the new slot takes the placeholder's parent, local
        // position and scale, and routes clicks to OnClickSlot.
        var slotRes = ResourcesLoader.Load("UI/Common/Slot");
        GameObject slotobj = Instantiate(slotRes) as GameObject;
        slotobj.transform.parent = tr.parent;
        slotobj.transform.localPosition = tr.localPosition;
        slotobj.transform.localScale = tr.localScale;
        SlotData slot = slotobj.GetComponent<SlotData>();
        slot.Init(true, this.gameObject, "OnClickSlot", false);

        return slot;
    }
    #endregion


    void RequestAwakeChangePopup()
    {
        if (null == TargetCharData)
            return;

        // Client-side check only. The server still answers MONEY_LACK or
        // FIELD_MISSING if the count differs there.
        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_Arousal) < NobDefine.Constant.AWAKEN_CHANGE_STONE_COUNT)
        {
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_268"))));
            return;
        }

        string message = string.Format(LanguageManager.GetText("UiText_5473"), NobDefine.Constant.AWAKEN_CHANGE_STONE_COUNT.ToString());

        // Confirming the popup calls StartAwakenChange on this object by name.
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg, false, this.gameObject, "StartAwakenChange", message, string.Empty, null, "Close");
    }

    void StartAwakenChange()
    {
        // The request carries only the target hero's uid; the resulting hero comes back in the
        // response's change_info.
        noblesse.Request req = new noblesse.Request();

        req.command = noblesse.Request.Command.WAKE_CHANGE;
        req.wake_change = new noblesse.Request.WakeChange();
        req.wake_change.target_hero_uid = this.TargetCharData.dbIndex;

        // OnChange is passed as both callbacks, so every outcome is handled in one place by
        // branching on res.result.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnChange, OnChange, true);
    }
    void OnChange(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.Close();

            //데이터 갱신
            CharData NewCharData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(res.wake_change.change_info.item_uid);

            // The local balance is lowered by the constant instead of being read from the
            // response.
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Item_Arousal, -NobDefine.Constant.AWAKEN_CHANGE_STONE_COUNT);
            NewCharData.tableIndex = res.wake_change.change_info.item_id;
            NewCharData.tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(res.wake_change.change_info.item_id);
            // Skills are cleared first so that skill types of the old hero do not remain beside
            // the new ones.
            NewCharData.skillDic.Clear();
            NewCharData.SetSkillData(res.wake_change.change_info);

            PopupGacha.instance.Show();
            PopupGacha.instance.CharArousalChange(null, NewCharData.tableData, NewCharData);

            // After the gacha popup shows the result, the list selection and all three slots are
            // reset, and the hero is looked up again by TargetCharData.dbIndex for the lobby.
            EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();

            m_Main_AwakenSlot.Reset();
            m_prevSlot.Reset();
            m_postSlot.Reset();

            EventLobbyCharacter.Instance.CharacterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(TargetCharData.dbIndex);

            return;
        }
        else if (res.result == noblesse.Response.Result.DB_BEFORE_REBIRTH_HERO)
        {
            // Each failure branch only shows a toast and returns, so TargetCharData and the panel
            // stay as they were and the change can be tried again.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_583"));
            return;
        }
        else if (res.result == noblesse.Response.Result.DB_IMPROVE_HERO )
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_584"));
            return;
        }
        else if (res.result == noblesse.Response.Result.MONEY_LACK)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_269"));
            return;
        }
        else if (res.result == noblesse.Response.Result.FIELD_MISSING)
        {
            // This is the same toast the client-side stone check shows before sending.
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_268"))));
            return;
        }
        else
        {
            // Result codes without a branch of their own show the enum's name.
            CommonMsgBox.ShowToastMessage(res.result.ToString());
            return;
        }
    }

    void OnClickSlot(GameObject obj)
    {
        // Only slots holding skill data react; character slots that are clicked are ignored.
        if(null != obj.GetComponent<SlotData>().GetSkillData())
            obj.GetComponent<SlotData>().skillslotClick(obj);
    }

    void ShowHelpUI()
    {
        Util.CafeLinkHelp(3, 8);
    }
}
