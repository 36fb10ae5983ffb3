/*
 * Shows the account skill upgrade window, with attack, defence and util skill tabs, and a PVP/PVE
 * variant switch for the first two. Init clones a loaded row prefab into a fixed pool of
 * MAX_ACCOUNT_SKILL_COUNT rows. It also binds the three tab toggles to OnClickToggleButton, which
 * gets the skill type through a named field. Show resets the flags and ShowWindow starts on the
 * attack toggle. The toggle handler sets m_curType, resets to PVP and calls UpdateUI. UpdateUI
 * groups the current type's skill table rows by NeedLevel and gives each group to one pooled row
 * along with the PVP flag. isPlayerSkillAble separately checks whether any next skill can be
 * bought now.
 */
using UnityEngine;
using System.Collections.Generic;
using NobTableData;

public class WindowAccountSkill : WindowBase
{
    /// <summary>
    /// While false, the first toggle event after Show plays no tap sound, so the programmatic start
    /// on the attack tab stays silent.
    /// </summary>
    bool isToggleSound = false;
    Transform m_transform;
    
    UIScrollView m_scrollView;
    UIGrid m_grid;
    List<AccountSkillInfoData> m_accountSkillInfoList;

    Transform m_slotParent;
    UISprite m_spMatIcon;
    UILabel m_lbMatCount;

    NoblessToggle m_toggle_Attack;
    NoblessToggle m_toggle_Defence;
    NoblessToggle m_toggle_Util;

    /// <summary>
    /// These public fields are read by name through the EventDelegate parameters built in
    /// uiToggleOnChange. Renaming them breaks the tab bindings.
    /// </summary>
    public NobDefine.PlayerSkillType type_attack = NobDefine.PlayerSkillType.PlayerSkillAttack;
    public NobDefine.PlayerSkillType type_defence = NobDefine.PlayerSkillType.PlayerSkillDefence;
    public NobDefine.PlayerSkillType type_add = NobDefine.PlayerSkillType.PlayerSkillUtil;
    NobDefine.PlayerSkillType m_curType = NobDefine.PlayerSkillType.PlayerSkillAttack;
    int m_change_target_index = 0;

    NoblessButton m_btnHelp;
    NoblessButton m_btnClose;

    NoblessButton m_btnChangePVP;
    NoblessButton m_btnChangePVE;

    public bool isChangePVP = true; //PVP 가 활성화상태 

    AccountSkillData m_accountSkillData;
    public AccountSkillData AccountSkillData
    {
        get { return m_accountSkillData; }
        set { m_accountSkillData = value; }
    }

    //돌아가기 버튼으로 창을 빠져나갈지
    public bool isEscapeCheck = true;
    //아이템의 level을 확인
    public int checkLevel = 0;

    public override void UiInit()
    {
        base.UiInit();
        Init();
    }

    public override void Show()
    {
        base.Show();
        isEscapeCheck = true;
        isToggleSound = false;
        ShowWindow();
    }

    /// <summary>
    /// Clears the lobby's dark data whenever this window is disabled. The check skips this when
    /// LobbyUIManager.Instance is null.
    /// </summary>
    void OnDisable()
    {
        if (null != LobbyUIManager.Instance)
        {
            LobbyUIManager.Instance.ClearDarkData();
        }
    }

    #region Initialize

    void closeWindow()
    {
        LobbyUIManager.Instance.CloseWindow();
    }

    void Init()
    {
        m_transform = transform;
        m_transform.GetComponent<UIPanel>().depth = 70;

        m_scrollView = m_transform.FindChild("SlotParent/ScrollView").GetComponent<UIScrollView>();
        m_grid = m_transform.FindChild("SlotParent/ScrollView/grid").GetComponent<UIGrid>();

        m_accountSkillInfoList = new List<AccountSkillInfoData>();
        // One template is instantiated, parented to the window and deactivated. It is only the
        // source for the clones below and is not added to the row list.
        GameObject slot = Instantiate(ResourcesLoader.Load("UI/AccountSkill/childSkill")) as GameObject;
        slot.transform.parent = m_transform;
        NGUITools.SetActive(slot, false);
        AccountSkillInfoData info = slot.GetComponent<AccountSkillInfoData>();

        // The pool size is fixed here. UpdateUI never creates rows, so level groups beyond this
        // count are not shown.
        for (int i = 0; i < NobDefine.Constant.MAX_ACCOUNT_SKILL_COUNT; ++i)
        {
            GameObject go = Instantiate(info.gameObject) as GameObject;
            go.transform.parent = m_grid.transform;
            // Resets the local position and scale after reparenting, so each clone starts at the
            // grid origin with unit scale.
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            go.GetComponent<AccountSkillInfoData>().Init();
            m_accountSkillInfoList.Add(go.GetComponent<AccountSkillInfoData>());
        }

        m_spMatIcon = m_transform.FindChild("Material_Background/Material_Icon").GetComponent<UISprite>();
        m_lbMatCount = m_transform.FindChild("Material_Background/Material_Count").GetComponent<UILabel>();


        m_toggle_Attack = m_transform.FindChild("Toggle_Attack").GetComponent<NoblessToggle>();
        m_toggle_Defence = m_transform.FindChild("Toggle_Defence").GetComponent<NoblessToggle>();
        m_toggle_Util = m_transform.FindChild("Toggle_Add").GetComponent<NoblessToggle>();

        // The string names the field whose value is passed to OnClickToggleButton as the skill
        // type.
        uiToggleOnChange(m_toggle_Attack, "type_attack");
        uiToggleOnChange(m_toggle_Defence, "type_defence");
        uiToggleOnChange(m_toggle_Util, "type_add");

        m_btnHelp = m_transform.FindChild("btnHelp").GetComponent<NoblessButton>();
        m_btnHelp.setMethod(this.gameObject, "ShowHelpUI");

        m_btnClose = m_transform.FindChild("btnClose").GetComponent<NoblessButton>();
        m_btnClose.setMethod(this.gameObject, "closeWindow");

        m_btnChangePVP = m_transform.FindChild("background/Btn_PVP").GetComponent<NoblessButton>();
        m_btnChangePVP.setMethod(this.gameObject, "OnClickChangePVP");

        m_btnChangePVE = m_transform.FindChild("background/Btn_PVE").GetComponent<NoblessButton>();
        m_btnChangePVE.setMethod(this.gameObject, "OnClickChangePVE"); 
    }

    void OnClickChangePVP()
    {
        // Util skills have no PVP/PVE split. Their buttons are hidden for that tab and clicks are
        // ignored.
        if (m_curType == NobDefine.PlayerSkillType.PlayerSkillUtil)
        {
            return;
        }

        m_btnChangePVE.GetComponent<UISprite>().spriteName = "BTN_012";
        m_btnChangePVE.transform.FindChild("sp_check").gameObject.SetActive(false);

        m_btnChangePVP.GetComponent<UISprite>().spriteName = "BTN_013";        
        m_btnChangePVP.transform.FindChild("sp_check").gameObject.SetActive(true);

        // The flag is set after the button visuals change, so UpdateUI rebuilds the rows with the
        // PVP variant.
        isChangePVP = true;
        UpdateUI();
    }

    void OnClickChangePVE()
    {
        if (m_curType == NobDefine.PlayerSkillType.PlayerSkillUtil)
        {
            return;
        }

        m_btnChangePVE.GetComponent<UISprite>().spriteName = "BTN_013";
        m_btnChangePVE.transform.FindChild("sp_check").gameObject.SetActive(true);

        m_btnChangePVP.GetComponent<UISprite>().spriteName = "BTN_012";
        m_btnChangePVP.transform.FindChild("sp_check").gameObject.SetActive(false);

        isChangePVP = false;
        UpdateUI();
    }

    #endregion Initialize

    #region UpdateUI

    void ShowWindow()
    {
        LobbyUIManager.Instance.isPlayerSkillOpen = true;

        // ShowWindow does not call UpdateUI itself. The rows depend on the attack toggle's change
        // handler.
        m_toggle_Attack.NobOnClick(false);
        m_spMatIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(1201).iconName;
        m_lbMatCount.text = Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_Skill));
    }

    public void UpdateUI()
    {
        // The material icon and count are set again on each update, so the shown amount follows
        // the player's current skill currency.
        m_spMatIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(1201).iconName;
        m_lbMatCount.text = Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_Skill));

        List<NobTableData.PlayerSkillTableData> lstSkill = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillList(m_curType);

        // Groups skills by NeedLevel, one list per level. For example, skills at levels 10, 10 and
        // 20 give two groups, {10: [a, b], 20: [c]}, and each group fills one row.
        Dictionary<int, List<NobTableData.PlayerSkillTableData>> dicList = new Dictionary<int, List<NobTableData.PlayerSkillTableData>>();
        for (int i = 0; i < lstSkill.Count; i++)
        {
            if (!dicList.ContainsKey(lstSkill[i].NeedLevel))
            {
                List<NobTableData.PlayerSkillTableData> lt = new List<PlayerSkillTableData>();
                lt.Add(lstSkill[i]);
                dicList.Add(lstSkill[i].NeedLevel, lt);
            }
            else
            {
                dicList[lstSkill[i].NeedLevel].Add(lstSkill[i]);
            }
        }

        int m_count = 0;
        foreach (var current in dicList)
        {
            // The loop stops once every pooled row is used, so extra groups are dropped.
            if (m_count >= m_accountSkillInfoList.Count)
            {
                break;
            }

            m_accountSkillInfoList[m_count].setData(current.Value, isChangePVP);
            m_count += 1;
        }

        // Hides the rows past the group count. For example, with a pool of 10 and 4 groups, rows 4
        // to 9 are hidden.
        for (int i = dicList.Count; i < m_accountSkillInfoList.Count; ++i)
        {
            NGUITools.SetActive(m_accountSkillInfoList[i].gameObject, false);
        }
    }

    void uiToggleOnChange(NoblessToggle toggle, string fieldValue)
    {
        // The parameter reads the field named fieldValue on this object when the event fires.
        // OnClickToggleButton therefore gets the current value of type_attack, type_defence or
        // type_add.
        EventDelegate.Parameter param = new EventDelegate.Parameter();
        param.obj = this;
        param.field = fieldValue;
        EventDelegate ed = new EventDelegate(this, "OnClickToggleButton");
        ed.parameters[0] = param;
        EventDelegate.Add(toggle.onChange, ed);
    }

    void OnClickToggleButton(NobDefine.PlayerSkillType type)
    {
        if (isToggleSound)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
        }
        else
        {
            isToggleSound = true;
        }

        m_toggle_Attack.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_Defence.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_Util.GetComponent<UIToggleChangeLabelColor>().invalidate();

        // Scrolls back to the top whenever the tab changes.
        m_scrollView.SetDragAmount(0, 0, false);

        m_curType = type;

        if (m_curType == NobDefine.PlayerSkillType.PlayerSkillUtil)
        {
            m_btnChangePVE.gameObject.SetActive(false);
            m_btnChangePVP.gameObject.SetActive(false);
        }
        else
        {
            m_btnChangePVE.gameObject.SetActive(true);
            m_btnChangePVP.gameObject.SetActive(true);
        }

        // Every tab switch returns to PVP. OnClickChangePVP returns early for util, so this
        // assignment still resets the flag in that case.
        isChangePVP = true;
        OnClickChangePVP();
        UpdateUI();
    }

    void ShowHelpUI()
    {
        Util.CafeLinkHelp(1, 2);
    }

    #endregion UpdateUI

    /// <summary>
    /// Returns true as soon as any next skill meets the level, scroll and gold needs. The checks
    /// run in this order: PVP offence, PVP defence, PVE offence, PVE defence, then util from PVP
    /// data only. A null entry means no next skill in that slot. For example, at level 30 with 5
    /// scrolls and 1000 gold, a next PVP offence needing 25, 3 and 500 returns true.
    /// </summary>
    public bool isPlayerSkillAble()
    {
        int myPlayerLevel = Singleton<WorldData>.Instance.m_playerData.Level;
        int myScrollAm = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_Skill);
        int myGoldAm = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold);

        //공격무기 체크
        NobTableData.PlayerSkillTableData offenceData_1 = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetNextOffencePlayerSkillTable();
        NobTableData.PlayerSkillTableData offenceData_2 = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVE.GetNextOffencePlayerSkillTable();
        if (offenceData_1 != null)
        {
            if (myPlayerLevel >= offenceData_1.NeedLevel && myScrollAm >= offenceData_1.ScrollAmount && myGoldAm >= offenceData_1.GoldAmount)
            {
                return true;
            }
        }

        NobTableData.PlayerSkillTableData defecedata_1 = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetNextDefencePlayerSkillTable();
        NobTableData.PlayerSkillTableData defecedata_2 = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVE.GetNextDefencePlayerSkillTable();
        if (defecedata_1 != null)
        {
            if (myPlayerLevel >= defecedata_1.NeedLevel && myScrollAm >= defecedata_1.ScrollAmount && myGoldAm >= defecedata_1.GoldAmount)
            {
                return true;
            }
        }

        if (offenceData_2 != null)
        {
            if (myPlayerLevel >= offenceData_2.NeedLevel && myScrollAm >= offenceData_2.ScrollAmount && myGoldAm >= offenceData_2.GoldAmount)
            {
                return true;
            }
        }

        if (defecedata_2 != null)
        {
            if (myPlayerLevel >= defecedata_2.NeedLevel && myScrollAm >= defecedata_2.ScrollAmount && myGoldAm >= defecedata_2.GoldAmount)
            {
                return true;
            }
        }

        NobTableData.PlayerSkillTableData utildata = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetNextUtilPlayerSkillTable();
        if (utildata != null)
        {
            if (myPlayerLevel >= utildata.NeedLevel && myScrollAm >= utildata.ScrollAmount && myGoldAm >= utildata.GoldAmount)
            {
                return true;
            }
        }

        return false;
    }

    public void CloseMsgBox()
    {
        // Clears isEscapeCheck before closing the message box and the window.
        isEscapeCheck = false;
        CommonMsgBox.close();
        LobbyUIManager.Instance.CloseWindow();
    }
}
