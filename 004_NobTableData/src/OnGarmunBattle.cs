/*
 * Hosts a four-tab panel in which each tab shows one child view: battle info, member points,
 * battle rank or battle record. Init must run first. It caches the tab toggles, binds each
 * toggle's onChange to a handler by method name, finds the four child components and hides the
 * panel. Draw, also reached through Show, sets the top menu mode, forces the first tab on and
 * opens the info view before making the panel visible. Each tab handler deactivates the three
 * other views and calls Show on its own view.
 */
using UnityEngine;

public class OnGarmunBattle : MonoBehaviour
{
    private Transform m_transform;

    private NoblessToggle m_toggle_1;
    private NoblessToggle m_toggle_2;
    private NoblessToggle m_toggle_3;
    private NoblessToggle m_toggle_4;

    public GarmunBattleInfo m_battleInfo;
    private OnGarmunMemberPoint m_memberPoint;
    private GarmunBattleRank m_battleRank;
    private OnGarmunBattleRecord m_battleRecord;


    public void Init()
    {
        m_transform = transform;

        // tab menu
        m_toggle_1 = m_transform.FindChild("Toggles/toggle_1").GetComponent<NoblessToggle>();
        // EventDelegate binds by method-name string, so each string must match a handler name in
        // this class exactly.
        EventDelegate e0 = new EventDelegate(this, "OnToggleGarmunBattleInfo");
        EventDelegate.Add(m_toggle_1.onChange, e0);
        m_toggle_2 = m_transform.FindChild("Toggles/toggle_2").GetComponent<NoblessToggle>();
        e0 = new EventDelegate(this, "OnToggleGarmunMemberPoint");
        EventDelegate.Add(m_toggle_2.onChange, e0);
        m_toggle_3 = m_transform.FindChild("Toggles/toggle_3").GetComponent<NoblessToggle>();
        e0 = new EventDelegate(this, "OnToggleGarmunBattleRank");
        EventDelegate.Add(m_toggle_3.onChange, e0);
        m_toggle_4 = m_transform.FindChild("Toggles/toggle_4").GetComponent<NoblessToggle>();
        e0 = new EventDelegate(this, "OnToggleGarmunBattleRecord");
        EventDelegate.Add(m_toggle_4.onChange, e0);

        m_battleInfo = m_transform.FindChild("GarmunBattleInfo").GetComponent<GarmunBattleInfo>();
        m_memberPoint = m_transform.FindChild("GarmunMemberPoint").GetComponent<OnGarmunMemberPoint>();
        m_battleRank = m_transform.FindChild("GarmunBattleRank").GetComponent<GarmunBattleRank>();
        m_battleRecord = m_transform.FindChild("GarmunBattleRecord").GetComponent<OnGarmunBattleRecord>();

        // The panel stays hidden until Draw activates it.
        m_transform.gameObject.SetActive(false);
    }

    #region page navigation

    public void Draw()
    {
        LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Garmun);
        // Label colors are refreshed before the selection is forced back to the first tab.
        OnToggleInvalidate();
        m_toggle_1.Set(true);
        m_toggle_2.Set(false);
        m_toggle_3.Set(false);
        m_toggle_4.Set(false);

        // The info view is opened explicitly, so it is shown whatever state the child views were
        // left in.
        OnToggleGarmunBattleInfo();

        // Activation comes last, after the tab and view state is already set.
        m_transform.gameObject.SetActive(true);
    }

    public void Show()
    {
        Draw();
    }

    void OnToggleInvalidate()
    {
        m_toggle_1.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_2.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_3.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_4.GetComponent<UIToggleChangeLabelColor>().invalidate();
    }


    /// <summary>
    /// Every tab handler follows the same order: refresh the label colors, deactivate the other
    /// three views, then show its own view.
    /// </summary>
    void OnToggleGarmunBattleInfo()
    {
        OnToggleInvalidate();
        m_memberPoint.gameObject.SetActive(false);
        m_battleRank.gameObject.SetActive(false);
        m_battleRecord.gameObject.SetActive(false);
        m_battleInfo.Show();
    }

    void OnToggleGarmunMemberPoint()
    {
        OnToggleInvalidate();
        m_battleRank.gameObject.SetActive(false);
        m_battleRecord.gameObject.SetActive(false);
        m_battleInfo.gameObject.SetActive(false);
        m_memberPoint.Show();
    }

    void OnToggleGarmunBattleRank()
    {
        OnToggleInvalidate();
        m_battleRecord.gameObject.SetActive(false);
        m_memberPoint.gameObject.SetActive(false);
        m_battleInfo.gameObject.SetActive(false);
        m_battleRank.Show();
    }

    void OnToggleGarmunBattleRecord()
    {
        OnToggleInvalidate();
        m_battleRank.gameObject.SetActive(false);
        m_memberPoint.gameObject.SetActive(false);
        m_battleInfo.gameObject.SetActive(false);
        m_battleRecord.Show();
    }
    #endregion
}
