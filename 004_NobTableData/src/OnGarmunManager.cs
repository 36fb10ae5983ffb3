/*
 * Drives the guild management panel. Init finds the child widgets once, builds a fixed pool of
 * member rows and the mark editor, and then hides the panel. Show fills in the guild's name,
 * level, mark and join option from WorldData, and reveals the panel only to a master or
 * sub-master. Name and mark edits share one change box, and OnChangeBox rebinds its confirm button
 * for whichever edit is open. Each edit runs client-side checks and a Ruby balance test, then
 * sends a network request whose reply handler updates WorldData and the labels. Draw orders the
 * member list by last login or by points, as the sort buttons choose, and writes it into the row
 * pool.
 */
using UnityEngine;
using NobDefine;
using System;
using noblesse;
using System.Collections.Generic;

/// <summary>
/// 가문 관리화면 가문 정보영역
/// 현재 가문 정보를 보여준다.
/// name, level ...
/// </summary>
public class OnGarmunManager : MonoBehaviour
{
    bool m_isInit = false;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy; OnGarmunMarkChange reaches Show through it.
    /// </summary>
    public static OnGarmunManager instance = null;
    private Transform m_transform;

    private NoblessButton m_btnGarmunNameEdit;
    private NoblessButton m_btnGarmunMarkEdit;
    private NoblessButton m_btnGarmunOut;

    private NoblessToggle m_toggleFree;
    private NoblessToggle m_toggleNonFree;

    private UILabel m_lbGarmunName;
    private UILabel m_lbGarmunLevel;
    private UISprite m_spGarmunMarkBackground;
    private UISprite m_spGarmunMarkSymbol;

    //부팅시 이벤트때문에 toggle이 한번호출된다.
    private bool IsJoinOptionSend = false;
    /// <summary>
    /// Remembers the option last sent, so that OnGarmunJoinOptionChange can write that same value
    /// into the guild data on success.
    /// </summary>
    private JoinOption m_joinOption;

    //가문이름,가문마크 갤경변경하는 엑션윈도우
    private GameObject m_changeBox;
    private UILabel m_lbChangeBoxTitle;
    private UILabel m_lbChangeBoxMsg;
    private Transform m_trGarmunNameChange;
    private Transform m_trGarmunMarkChange;
    private NoblessButton m_btnOverLap;
    private NoblessButton m_btnChange;
    private NoblessButton m_btnClose;
    private UILabel m_lbOverLapResult;
    private UIInput m_inputGarmunName;
    /// <summary>
    /// True only after the server accepted the name held in m_checkedGarmunName;
    /// SendGarmunNameChange requires both.
    /// </summary>
    private bool isCheckOverlap = false;
    /// <summary>
    /// Recorded when a GUILD_NAME_CHECK is sent, so editing the input after a successful check
    /// forces a new check.
    /// </summary>
    private string m_checkedGarmunName = string.Empty;

    //가문 마크 재설정
    private SetGarmunMark m_setGarmunMark;

    //가문 멤버 리스트
    private UIScrollView m_scrollView;
    private UIGrid m_grid;
    /// <summary>
    /// A fixed pool of MAX_GARMUN_MEMBER rows built once in Init; Draw fills the first rows and
    /// hides the rest, rather than creating or destroying rows.
    /// </summary>
    private List<GarmunMemberManagerRender> m_memberList;

    #region sort
    /// <summary>
    /// Picks the sort key for Draw: last login when true, points when false. Each key has its own
    /// direction flag, so switching back to a key restores its earlier direction.
    /// </summary>
    bool isSortTime = true;
    bool isReverseTime = false;
    private NoblessButton m_btnSortTime;
    private UILabel m_lbSortTime;

    bool isReversePoint = false;
    private NoblessButton m_btnSortPoint;
    private UILabel m_lbSortPoint;
    #endregion

    //가문 직위 변경
    public MemberGradeChange m_memberGradeChange;

    /// <summary>
    /// Registers this component as the static instance as soon as it loads, before Init runs.
    /// </summary>
    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Must run before Show, Draw or any handler, because every widget reference is assigned only
    /// here; the m_isInit flag turns repeat calls into no-ops.
    /// </summary>
    public void Init()
    {
        if (m_isInit == false)
        {
            m_transform = transform;

            m_btnGarmunOut = m_transform.FindChild("Btn_GarmunOut").GetComponent<NoblessButton>();

            m_toggleFree = m_transform.FindChild("Lb_RegisterMode/Toggle_Free").GetComponent<NoblessToggle>();
            // NGUI resolves the handler from the method name string, so renaming OnClickToggle
            // breaks both toggle bindings.
            EventDelegate ed = new EventDelegate(this, "OnClickToggle");
            EventDelegate.Add(m_toggleFree.onChange, ed);

            m_toggleNonFree = m_transform.FindChild("Lb_RegisterMode/Toggle_NonFree").GetComponent<NoblessToggle>();
            ed = new EventDelegate(this, "OnClickToggle");
            EventDelegate.Add(m_toggleNonFree.onChange, ed);

            m_lbGarmunName = m_transform.FindChild("GarmunInfo/lb_garmunName").GetComponent<UILabel>();
            m_lbGarmunLevel = m_transform.FindChild("GarmunInfo/lb_garmunLevel").GetComponent<UILabel>();
            m_spGarmunMarkBackground = m_transform.FindChild("GarmunInfo/MarkBackground").GetComponent<UISprite>();
            m_spGarmunMarkSymbol = m_transform.FindChild("GarmunInfo/MarkSymbol").GetComponent<UISprite>();
            m_btnGarmunNameEdit = m_transform.FindChild("GarmunInfo/Btn_GarmunNameEdit").GetComponent<NoblessButton>();
            // Button handlers are passed by name as strings, and the compiler does not check those
            // strings against the methods below.
            m_btnGarmunNameEdit.setMethod(gameObject, "RequestOverLapBox", string.Empty, string.Empty);
            m_btnGarmunMarkEdit = m_transform.FindChild("GarmunInfo/Btn_GarmunMarkEdit").GetComponent<NoblessButton>();
            m_btnGarmunMarkEdit.setMethod(gameObject, "RequestGarmunMarkBox", string.Empty, string.Empty);

            m_changeBox = m_transform.FindChild("ChangeBox").gameObject;
            m_lbChangeBoxTitle = m_transform.FindChild("ChangeBox/BG_Round_100/Title").GetComponent<UILabel>();
            m_lbChangeBoxMsg = m_transform.FindChild("ChangeBox/BG_Round_100/msg1").GetComponent<UILabel>();
            m_trGarmunNameChange = m_transform.FindChild("ChangeBox/GarmunNameChange").transform;
            m_trGarmunMarkChange = m_transform.FindChild("ChangeBox/GarmunMarkChange").transform;
            m_btnOverLap = m_transform.FindChild("ChangeBox/GarmunNameChange/Btn_overLap").GetComponent<NoblessButton>();
            m_btnOverLap.setMethod(gameObject, "SendCheckOverlap", string.Empty, string.Empty);

            m_lbOverLapResult = m_transform.FindChild("ChangeBox/GarmunNameChange/tip").GetComponent<UILabel>();
            m_btnChange = m_transform.FindChild("ChangeBox/BG_Round_100/Btn_Right").GetComponent<NoblessButton>();
            m_btnChange.setMethod(gameObject, "SendGarmunNameChange", string.Empty, string.Empty);
            m_btnClose = m_transform.FindChild("ChangeBox/BG_Round_100/Btn_Left").GetComponent<NoblessButton>();
            m_btnClose.setMethod(gameObject, "CloseOverLapBox", string.Empty, string.Empty);
            m_inputGarmunName = m_transform.FindChild("ChangeBox/GarmunNameChange/InputGarmunName").GetComponent<UIInput>();
            m_inputGarmunName.onSubmit.Add(new EventDelegate(this, "SubmitGarmunName"));
            // The change box starts hidden; RequestOverLapBox and OnChangeBox reveal it.
            NGUITools.SetActive(m_changeBox, false);

            // The mark editor prefab is instantiated under this panel at local offset (0, 250, 0)
            // and initialised before use.
            GameObject m_obj = Instantiate(ResourcesLoader.Load("UI/Garmun/CreateMark")) as GameObject;
            m_obj.transform.parent = m_transform;
            m_obj.transform.localPosition = new Vector3(0, 250, 0);
            m_obj.transform.localScale = Vector3.one;
            m_setGarmunMark = m_obj.GetComponent<SetGarmunMark>();
            m_setGarmunMark.Init();

            //가문원 리스트
            m_scrollView = m_transform.FindChild("ScrollView").GetComponent<UIScrollView>();
            m_grid = m_scrollView.transform.FindChild("Grid").GetComponent<UIGrid>();
            m_memberList = new List<GarmunMemberManagerRender>();

            // All rows are created up front, each scaled to 0.97, and laid out by the single
            // Reposition after the loop.
            for (int i = 0; i < Constant.MAX_GARMUN_MEMBER; i++)
            {
                m_obj = Instantiate(ResourcesLoader.Load("UI/Garmun/GarmunMember(Manager)")) as GameObject;
                m_obj.transform.parent = m_grid.transform;
                m_obj.transform.localPosition = Vector3.zero;
                m_obj.transform.localScale = Vector3.one * 0.97f;
                GarmunMemberManagerRender render = m_obj.GetComponent<GarmunMemberManagerRender>();
                render.Init();
                m_memberList.Add(render);
            }
            m_grid.Reposition();
            #region sort
            m_btnSortTime = m_transform.FindChild("Btn_SortTime").GetComponent<NoblessButton>();
            m_btnSortTime.setMethod(gameObject, "SortOfTime", string.Empty, string.Empty);
            m_lbSortTime = m_transform.FindChild("Btn_SortTime/Label").GetComponent<UILabel>();
            m_btnSortPoint = m_transform.FindChild("Btn_SortPoint").GetComponent<NoblessButton>();
            m_btnSortPoint.setMethod(gameObject, "SortOfPoint", string.Empty, string.Empty);
            m_lbSortPoint = m_transform.FindChild("Btn_SortPoint/Label").GetComponent<UILabel>();
            #endregion
            m_memberGradeChange = m_transform.FindChild("ChangeGrade").GetComponent<MemberGradeChange>();
            m_memberGradeChange.Init();

            // The panel ends hidden, so nothing shows until Show passes its grade check.
            NGUITools.SetActive(m_transform.gameObject, false);
            m_isInit = true;
        }
    }

    private void OnDestroy()
    {
        instance = null;
    }

    //멤버 리스트 그리기
    public void Draw()
    {
        // Sorts the returned list in place, ascending by the chosen key, then reverses it for
        // descending order. For example, lastLogin values 5, 1, 3 sort to 1, 3, 5 and become 5, 3,
        // 1 when isReverseTime is true.
        List<GarmunMemberData> dataList = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetMemberList();
        if (isSortTime)
        {
            dataList.Sort(delegate (GarmunMemberData x, GarmunMemberData y)
            {
                return x.lastLogin.CompareTo(y.lastLogin);
            });
            if (isReverseTime == true)
            {
                dataList.Reverse();
            }
        }
        else
        {
            dataList.Sort(delegate (GarmunMemberData x, GarmunMemberData y)
            {
                return x.point.CompareTo(y.point);
            });
            if (isReversePoint == true)
            {
                dataList.Reverse();
            }
        }
        // Row i shows member i of the sorted list, so the member count decides how many rows get
        // data.
        for (int i = 0; i < dataList.Count; i++)
        {
            m_memberList[i].setData(dataList[i]);
        }
        // 남는 슬롯 숨기기
        for (int i = dataList.Count; i < m_memberList.Count; i++)
        {
            m_memberList[i].gameObject.SetActive(false);
        }
    }

    // 앱가문 정보 보여주기
    public void Show()
    {
        // Show redraws the rows and closes the grade dialog, the mark editor and the change box
        // before the grade check. These steps therefore run even when the panel is then refused.
        Draw();
        m_memberGradeChange.Close();
        m_setGarmunMark.Close();
        CloseOverLapBox();

        GarmunData data = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData();
        m_spGarmunMarkBackground.spriteName = Util.CombineString("Background_", data.markBackground.ToString());
        m_spGarmunMarkSymbol.spriteName = Util.CombineString("Symbol_", data.markSymbol.ToString());
        m_lbGarmunName.text = data.garmunName;
        m_lbGarmunLevel.text = Util.CombineString("Lv. ", data.level.ToString());
        // Only a master or sub-master reaches the toggle setup and the reveal below. Anyone else
        // gets a message box, and the panel keeps its current active state.
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade == MemberGrade.Garmun_Grade_Master ||
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade == MemberGrade.Garmun_Grade_SubMaster)
        {
            if (data.joinOption == JoinOption.FreeJoin)
            {
                // Selects the toggle that matches the guild's stored join option.
                m_toggleFree.NobOnClick(false);
            }
            else
            {
                m_toggleNonFree.NobOnClick(false);
            }
        }
        else
        {
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_545"), (GameObject)null, "CloseWindow", UIWidget.Pivot.Center);
            return;
        }

        m_btnGarmunOut.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_546");
        // The out button is rebound to RequestGarmunClear on every Show that passes the grade
        // check.
        m_btnGarmunOut.setMethod(gameObject, "RequestGarmunClear", string.Empty, string.Empty);

        NGUITools.SetActive(m_transform.gameObject, true);
    }

    /// <summary>
    /// Call after row visibility changes, so the grid lays itself out again and the scroll view
    /// returns to its start position.
    /// </summary>
    public void UpdateScroll()
    {
        m_grid.Reposition();
        m_scrollView.ResetPosition();
    }

    //가입옵션 변경.
    void OnClickToggle()
    {
        // Skips exactly the first onChange after load, then reads m_toggleFree on every later
        // change: a checked free toggle sends FreeJoin, otherwise NonFreeJoin.
        if (IsJoinOptionSend)
        {
            m_joinOption = m_toggleFree.value ? JoinOption.FreeJoin : JoinOption.NonFreeJoin;
            SendGarmunJoinOptionChange(m_joinOption);
        }
        IsJoinOptionSend = true;
    }

    private void SendGarmunJoinOptionChange(JoinOption joinOption)
    {
        Request req = new Request();
        req.command = Request.Command.GUILD_EDIT_JOIN_OPTION;
        req.guild_edit_join_option = new Request.GuildEditJoinOption();
        req.guild_edit_join_option.join_option = (int)joinOption;
        // The same handler serves both callbacks passed to Send.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnGarmunJoinOptionChange, OnGarmunJoinOptionChange, true);
    }

    private void OnGarmunJoinOptionChange(Response res)
    {
        if (res.result == Response.Result.SUCCESS)
        {
            // Local guild data changes only after the server reports SUCCESS; other results leave
            // it unchanged, and only GUILD_GRADE_ERROR shows a toast.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.SetGarmunJoinOptionChange(m_joinOption);
        }
        else if (res.result == Response.Result.GUILD_GRADE_ERROR)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_547"));
        }
    }

    //가문 삭제 요청
    void RequestGarmunClear()
    {
        // Only the master may continue. With more than one member, the popup opens with a null
        // target and no method name. A lone master's popup binds its action to SendGarmunOut on
        // this object.
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade != MemberGrade.Garmun_Grade_Master)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_548"));
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GetMemberList().Count > 1)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("UiText_546"), LanguageManager.GetText("UiText_549"),                                                            LanguageManager.GetText("UiText_550"), LanguageManager.GetText("UiText_551"), string.Empty, null, string.Empty, 1, null, "Close");
        }
        else
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("UiText_546"), LanguageManager.GetText("UiText_552"),                                                           LanguageManager.GetText("UiText_550"), LanguageManager.GetText("UiText_553"), string.Empty, gameObject, "SendGarmunOut", 2, null, "Close");
        }
    }

    //가문 명 변경 교환 박스 생성
    void RequestOverLapBox()
    {
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade != MemberGrade.Garmun_Grade_Master)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_555"));
            return;
        }
        // Opening the box resets the check flag and clears the input, so every name change needs a
        // fresh duplicate check.
        isCheckOverlap = false;
        m_inputGarmunName.value = string.Empty;
        OnChangeBox(true);
        m_lbOverLapResult.text = LanguageManager.GetText("UiText_554");
        NGUITools.SetActive(m_changeBox, true);
    }

    /// <summary>
    /// Runs when the input is submitted; it only clears the input and shows a toast when the
    /// profanity filter rejects the name, and it sends nothing.
    /// </summary>
    void SubmitGarmunName()
    {
        if (!ProfanityFilter.validateName(m_inputGarmunName.value))
        {
            m_inputGarmunName.value = "";
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_556"));
            return;
        }
    }

    //가문 이름 중복 확인
    void SendCheckOverlap()
    {
        // The checks run in order, and the first failure returns with a toast: empty, profanity
        // filter, allowed characters, spaces, length, then all-numeric.
        if (IsUseableName() == false)
        {
            return;
        }

        if (!ProfanityFilter.validateName(m_inputGarmunName.value))
        {
            m_inputGarmunName.value = "";
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_393"));
            return;
        }

        // Accepts only Hangul syllables, ASCII letters and digits, with at least one character.
        if (!System.Text.RegularExpressions.Regex.IsMatch(m_inputGarmunName.value, @"^[가-힣a-zA-Z0-9]+$"))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_394"));
            return;
        }

        if (Util.isContainSpcae(m_inputGarmunName.value))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_395"));
            return;
        }

        // Length counts UTF-16 chars, so each Hangul syllable counts as one; 2 to 8 passes, and a
        // 9-char name is refused.
        if (m_inputGarmunName.value.Length < 2 || m_inputGarmunName.value.Length > 8)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_396"));
            return;
        }

        // A name that parses as a decimal is refused and cleared. After the regex, that means an
        // all-digit name such as 1234; A1 fails to parse and goes on.
        decimal nick = 0;
        bool isDeciparse = decimal.TryParse(m_inputGarmunName.value, out nick);
        if (isDeciparse)
        {
            m_inputGarmunName.value = string.Empty;
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_389"));
            return;
        }

        //가문이름 중복체크
        Request req = new Request();
        req.command = Request.Command.GUILD_NAME_CHECK;
        req.guild_name_check = new Request.GuildNameCheck();
        req.guild_name_check.guild_name = m_inputGarmunName.value;
        // Saved before sending, so the reply is tied to this exact text.
        m_checkedGarmunName = m_inputGarmunName.value;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveCheckOverlap, OnReciveCheckOverlap, true);
    }

    private void OnReciveCheckOverlap(noblesse.Response res)
    {
        if (res.result.Equals(noblesse.Response.Result.SUCCESS))
        {
            // Only a SUCCESS reply enables the name change, and only for the name that was checked.
            isCheckOverlap = true;
            m_lbOverLapResult.text = LanguageManager.GetText("UiText_390");
        }
        else if (res.result.Equals(Response.Result.EXIST_GUILD_NAME))
        {
            isCheckOverlap = false;
            m_lbOverLapResult.text = LanguageManager.GetText("UiText_391");
        }
        else
        {
            // Any other result shows the raw result name and leaves isCheckOverlap as it was.
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    private bool IsUseableName()
    {
        string name = m_inputGarmunName.value;
        // Only an exactly empty string fails here; the later checks in SendCheckOverlap cover
        // other bad input.
        if (name == string.Empty)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_392"));
            return false;
        }
        return true;
    }

    //가문 이름 변경 요청
    void SendGarmunNameChange()
    {
        // Refuses unless the last check succeeded and the input still equals the checked name. For
        // example, after checking Alpha, changing the input to Beta ends here.
        if (!isCheckOverlap || m_checkedGarmunName != m_inputGarmunName.value)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_397"));
            return;
        }
        CurrencyData currencyData = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData;
        // The Ruby balance is tested on the client; below GARMUN_NAME_CHANGE the shortage popup
        // opens and no request is sent.
        if (currencyData.GetCurrency(ITEM_TYPE.Ruby) < PriceConstant.GARMUN_NAME_CHANGE)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Ruby;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
            return;
        }

        Request req = new Request();
        req.command = Request.Command.GUILD_NAME_CHANGE;
        req.guild_name_change = new Request.GuildNameChange();
        req.guild_name_change.guild_name = m_inputGarmunName.value;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnGarmunNameChange, OnGarmunNameChange, true);
    }

    private void OnGarmunNameChange(noblesse.Response res)
    {
        // The change box closes whatever the result; only SUCCESS updates currency, guild data and
        // the label.
        NGUITools.SetActive(m_changeBox, false);
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            Singleton<SDKManager>.Instance.LogSpendCredits("Guild", "NameChange", PriceConstant.GARMUN_NAME_CHANGE);
            // The Ruby balance drops locally by the same price that was checked before sending.
            // The new name comes from the input, which SendGarmunNameChange matched to the checked
            // name.
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(ITEM_TYPE.Ruby, -PriceConstant.GARMUN_NAME_CHANGE);

            string fromat = string.Format(LanguageManager.GetText("UiText_561"), m_inputGarmunName.value);
            CommonMsgBox.ShowMsgBox(fromat, (GameObject)null, "CloseWindow", UIWidget.Pivot.Center);
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().garmunName = m_inputGarmunName.value;
            m_lbGarmunName.text = m_inputGarmunName.value;
        }
    }

    //오버랩 박스 Off
    void CloseOverLapBox()
    {
        NGUITools.SetActive(m_changeBox, false);
    }

    //가문 마크 변경 요청
    void RequestGarmunMarkBox()
    {
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade != MemberGrade.Garmun_Grade_Master)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_557"));
            return;
        }
        m_setGarmunMark.Show(true);
    }

    public bool isGarmunMarkActive()
    {
        return m_setGarmunMark.gameObject.activeSelf;
    }

    public bool isOverLapActive()
    {
        return m_changeBox.gameObject.activeSelf;
    }

    /// <summary>
    /// Hides both dialogs directly with SetActive, without going through the mark editor's Close.
    /// </summary>
    public void CloseActive()
    {
        m_setGarmunMark.gameObject.SetActive(false);
        m_changeBox.gameObject.SetActive(false);
    }

    #region sort

    /// <summary>
    /// Each click switches to the time key and flips its direction before redrawing. isReverseTime
    /// starts false, so the first click gives descending order.
    /// </summary>
    void SortOfTime()
    {
        isSortTime = true;
        isReverseTime = !isReverseTime;
        string v = isReverseTime ? "UiText_462" : "UiText_463";
        m_lbSortTime.text = LanguageManager.GetText(v);
        Draw();
    }

    /// <summary>
    /// Works like SortOfTime, but for points; isReversePoint keeps its own state, so returning to
    /// this key flips from where it was left.
    /// </summary>
    void SortOfPoint()
    {
        isSortTime = false;
        isReversePoint = !isReversePoint;
        string v = isReversePoint ? "UiText_464" : "UiText_465";
        m_lbSortPoint.text = LanguageManager.GetText(v);
        Draw();
    }
    #endregion

    //가문 오버랩 박스 if true -> NameChange, if false -> MarkChange
    public void OnChangeBox(bool b)
    {
        // true shows the name editor and false the mark preview; both branches rebind the confirm
        // button, so the box's action follows the last call here.
        if (b == true)
        {
            m_trGarmunNameChange.gameObject.SetActive(true);
            m_trGarmunMarkChange.gameObject.SetActive(false);

            m_lbChangeBoxTitle.text = LanguageManager.GetText("UiText_562");
            m_lbChangeBoxMsg.text = LanguageManager.GetText("UiText_563");

            m_btnChange.setMethod(gameObject, "SendGarmunNameChange", string.Empty, string.Empty);
            m_btnClose.setMethod(gameObject, "CloseOverLapBox", string.Empty, string.Empty);
        }
        else
        {
            m_trGarmunNameChange.gameObject.SetActive(false);
            m_trGarmunMarkChange.gameObject.SetActive(true);

            // The preview shows the mark currently selected in the mark editor, not the saved one.
            UISprite m_spMarkBackground = m_trGarmunMarkChange.FindChild("mark_background").GetComponent<UISprite>();
            UISprite m_spMarkSymbol = m_trGarmunMarkChange.FindChild("mark_symbol").GetComponent<UISprite>();
            m_spMarkBackground.spriteName = Util.CombineString("Background_", m_setGarmunMark.GetGarmunBackgroundNumber().ToString());
            m_spMarkSymbol.spriteName = Util.CombineString("Symbol_", m_setGarmunMark.GetGarmunSymbolNumber().ToString());

            m_lbChangeBoxTitle.text = LanguageManager.GetText("UiText_564");
            m_lbChangeBoxMsg.text = LanguageManager.GetText("UiText_565");

            m_btnChange.setMethod(gameObject, "SendGarmunMarkChange", string.Empty, string.Empty);
            m_btnClose.setMethod(gameObject, "CloseOverLapBox", string.Empty, string.Empty);
        }
        m_changeBox.SetActive(true);
    }



    //가문 탈퇴 요청
    void SendGarmunOut()
    {
        // Closes the common message box first, then sends a request that carries only the command.
        CommonMsgBox.close();
        Request req = new Request();
        req.command = Request.Command.GUILD_WITH_DRAW;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnGarmunOut, OnGarmunOut, true);
    }


    void OnGarmunOut(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            // On success, GuildRetryTime becomes 86400 seconds past the current
            // realtimeSinceStartup, so 1000 becomes 87400, and the lobby countdown starts at
            // 86400.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GuildRetryTime = 86400 + (int)Time.realtimeSinceStartup;
            LobbyUIManager.Instance.m_garmunRegisterLeftTime = 86400;
            Singleton<WorldData>.Instance.m_playerData.m_guildData.SetGarmunOut();

            LobbyUIManager.Instance.Open(UI_Type.Guild);
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("UiText_546"), LanguageManager.GetText("UiText_567"),                                                        LanguageManager.GetText("UiText_550"), LanguageManager.GetText("UiText_568"), string.Empty, null, string.Empty, 1, null, "Close");
        }
        else if (res.result == noblesse.Response.Result.FAIL_GUILDMEMBER_IN_DUNGEON)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_456"));
        }
    }

    //가문 마크 변경 요청
    public void SendGarmunMarkChange()
    {
        // Uses the same client-side Ruby test as name changes, here against GARMUN_MARK_CHANGE.
        CurrencyData currencyData = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData;
        if (currencyData.GetCurrency(ITEM_TYPE.Ruby) < PriceConstant.GARMUN_MARK_CHANGE)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Ruby;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
            return;
        }

        Request req = new Request();
        req.command = Request.Command.GUILD_EMBLEM_CHANGE;
        req.guild_emblem_change = new Request.GuildEmblemChange();
        // The symbol and background numbers chosen in the mark editor go out as symbol_id and
        // mark_id.
        req.guild_emblem_change.symbol_id = m_setGarmunMark.GetGarmunSymbolNumber();
        req.guild_emblem_change.mark_id = m_setGarmunMark.GetGarmunBackgroundNumber();
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnGarmunMarkChange, OnGarmunMarkChange, true);
    }

    private void OnGarmunMarkChange(noblesse.Response res)
    {
        NGUITools.SetActive(m_changeBox, false);
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            Singleton<SDKManager>.Instance.LogSpendCredits("Guild", "MarkChange", PriceConstant.GARMUN_MARK_CHANGE);
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(ITEM_TYPE.Ruby, -PriceConstant.GARMUN_MARK_CHANGE);
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_568"), (GameObject)null, "CloseWindow", UIWidget.Pivot.Center);
            // The saved mark numbers are read again from the editor, so its selection must not
            // change before the reply arrives.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().markBackground = m_setGarmunMark.GetGarmunBackgroundNumber();
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().markSymbol = m_setGarmunMark.GetGarmunSymbolNumber();
            // Show redraws everything from the updated guild data, including the header sprites.
            instance.Show();

        }
        else if (res.result == noblesse.Response.Result.MONEY_LACK)
        {
            // MONEY_LACK from the server opens the same shortage popup as the client-side test.
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Ruby;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
        }
        else if (res.result == noblesse.Response.Result.GUILD_GRADE_ERROR)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_569"));
        }

    }

}
