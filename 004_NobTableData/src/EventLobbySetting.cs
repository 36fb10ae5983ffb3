using UnityEngine;

/// <summary>
/// 로비 설정 윈도우
/// </summary>
public class EventLobbySetting : WindowBase
{
    #region Constraint Definition

    private bool isToggleSound = false;

    #endregion

    #region Member Variables

    // 설정 탭(시스템, 알림, 정보)
    private NoblessToggle m_toggleAlarm;
    private NoblessToggle m_toggleGameInfo;
    private NoblessToggle m_toggleSystem;

    // 계정 연동 
    private NoblessToggle m_toggleAccount;

    // 각 설정 탭
    private SettingTabSystem m_tabSystem;
    private SettingTabAlarm m_tabAlarm;
    private SettingTabAccount m_tabAccount;
    public SettingTabInfo m_tabInfo;

    // 계정 연동 팝업창
    private SettingLinkAccountPopup m_LinkAccountPopup;

    // 버전 텍스트
    private UILabel m_lbVersion;

    public static EventLobbySetting instance = null;

    public bool isShowLinkAccountTab = false;

    #endregion

    public override void UiInit()
    {
        base.UiInit();

        instance = this;

        // 우선시 되는 UIDpeth 설정
        this.GetComponent<UIPanel>().depth = 88;

        // 시스템 탭
        m_tabSystem = transform.FindChild("SystemPanel").GetComponent<SettingTabSystem>();
        m_tabSystem.Init();

        // 알림 탭
        m_tabAlarm = transform.FindChild("AlramPanel").GetComponent<SettingTabAlarm>();
        m_tabAlarm.Init();

        // 계정 탭
        m_tabAccount = transform.FindChild("AccountPanel").GetComponent<SettingTabAccount>();
        m_tabAccount.Init();

        // 정보 탭
        m_tabInfo = transform.FindChild("InfoPanel").GetComponent<SettingTabInfo>();
        m_tabInfo.Init();

        // 계정 연동 팝업창
        m_LinkAccountPopup = transform.FindChild("LinkAccountPopup").GetComponent<SettingLinkAccountPopup>();
        m_LinkAccountPopup.Init();
        m_LinkAccountPopup.gameObject.SetActive(false);

        // 탭 선택에 따른 바인딩 함수 생성하는 람다
		System.Action<NoblessToggle> set_toggle_method = (NoblessToggle t) =>
        {
            EventDelegate ed_system = new EventDelegate(this, "ShowTab");
            ed_system.parameters[0].value = t.gameObject;
            EventDelegate.Add(t.onChange, ed_system);
        };

        // 시스템 탭
        Transform tf_group = transform.FindChild("TabBtnGroup");
        m_toggleSystem = tf_group.FindChild("Btn_System").GetComponent<NoblessToggle>();
		set_toggle_method(m_toggleSystem);

        // 알림 사운드 탭
        m_toggleAlarm = tf_group.FindChild("Btn_GameAlram").GetComponent<NoblessToggle>();
		set_toggle_method(m_toggleAlarm);

        // 계정탭
        m_toggleAccount = tf_group.FindChild("Btn_Account").GetComponent<NoblessToggle>();
		set_toggle_method(m_toggleAccount);

        // 정보 탭
        m_toggleGameInfo = tf_group.FindChild("Btn_GameInfo").GetComponent<NoblessToggle>();
		set_toggle_method(m_toggleGameInfo);

        m_lbVersion = transform.FindChild("LabelGameVersion").GetComponent<UILabel>();

        // 버전 표시        
        m_lbVersion.text = "Version : " + BuildDefine.BundleVersion;

        // 탭을 시스템 탭으로 초기화
        this.ShowTab(m_toggleSystem.gameObject);
        this.SetCloseBtn(gameObject, "closeWindow");
    }

    void closeWindow()
    {
        // Pending preference changes are written out before the window closes.
        BetterPlayerPrefs.Flush();
        LobbyUIManager.Instance.CloseWindow();
    }


    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// 설정창 보여줌 
    /// </summary>
    public override void Show()
    {
        base.Show();
        // The tap sound is suppressed for the first ShowTab after Show, so opening the window is
        // silent and only later tab changes play it.
        isToggleSound = false;

        if (null != LobbyUIManager.Instance)
        {
            LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
        }

        // 알림 : 체크되면 boolOnClick() 를 이벤트 처리함
        // NGUITool.OnClick() 서 isActive가 체크해서 처리되어서 일단 NobOnClick로 사용
        m_toggleSystem.NobOnClick(false);
    }

    #region Public interface

    public void SetAccountPanel()
    {
        m_tabAccount.Refresh();
    }

    // 닫기 버튼의 바인딩 함수 설정
    public void SetCloseBtn(GameObject obj, string functionName)
    {
        btnClose.setMethod(obj, functionName);
        btnClose.gameObject.SetActive(true);
    }

    #endregion

    #region Functions

    /// <summary>
    /// 선택된 탭의 메뉴 창을 보여줌
    /// </summary>
    /// <param name="go">메뉴탭 중 선택된 Sel_ 버튼 GameObject</param>
    void ShowTab(GameObject go)
    {
        if (isToggleSound)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_tap", 0f, 1f);
        }

        if (false == isToggleSound)
        {
            isToggleSound = true;
        }
        // One-shot redirect: when set, the next tab change opens the account tab instead of the
        // chosen one, and the flag is cleared.
        if(isShowLinkAccountTab)
        {
            isShowLinkAccountTab = false;
            go = m_toggleAccount.gameObject;
            go.GetComponent<NoblessToggle>().OnClick();
        }

        // 라벨색 초기화
        m_toggleSystem.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggleAlarm.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggleAccount.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggleGameInfo.GetComponent<UIToggleChangeLabelColor>().invalidate();

        // 탭 선택이 체크된 토글 버튼만 보여지는 아이콘으로
        m_tabSystem.gameObject.SetActive(m_toggleSystem.gameObject.Equals(go));
        m_tabAlarm.gameObject.SetActive(m_toggleAlarm.gameObject.Equals(go));
        m_tabAccount.gameObject.SetActive(m_toggleAccount.gameObject.Equals(go));
        m_tabInfo.gameObject.SetActive(m_toggleGameInfo.gameObject.Equals(go));
    }

    public void ShowOnlySystemTab()
    {
        // Show resets the window to the system tab before the other tab buttons are hidden.
        Show();
        NGUITools.SetActive(m_toggleAlarm.gameObject, false);
        NGUITools.SetActive(m_toggleAccount.gameObject, false);
        NGUITools.SetActive(m_toggleGameInfo.gameObject, false);
    }
    
    #endregion
}
