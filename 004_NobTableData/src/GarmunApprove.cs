/*
 * Lists pending join applicants for the garmun. Init runs once to find the widgets and bind the
 * sort button. Draw reads the wait list from WorldData, sorts it by lastLogin (reversed when
 * isReverseTime is set), grows a pool of row prefabs and fills or resets each row. SortOfTime
 * flips the order and redraws.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 가련단 가입요청 관리 클래스
/// </summary>
public class GarmunApprove : MonoBehaviour
{
    bool m_isInit;							// Init 여부
	public static GarmunApprove Instance;

	Transform m_transform;					// 게임 오브젝트 트랜스폼
	UIScrollView m_scrollView;				// ScrollView 컴포넌트 입니다.
	UIGrid m_grid;							// grid 입니다.
    UILabel m_lbMemeberCnt;                // 멤버수 텍스트 입니다.(8/30)
	List<GarmunMemberData> waitList;		// 가입 대기중인 멤버 리스트
    /// <summary>
    /// False gives ascending lastLogin order; SortOfTime flips it and Draw then reverses the sorted
    /// list.
    /// </summary>
    bool isReverseTime;

    NoblessButton m_btnSortTime;
    UILabel m_lbSortTime;

    void Awake()
	{
		GarmunApprove.Instance = this;
	}

	public void Init()
	{
		if(m_isInit == false)
		{
			m_transform = transform;
			waitList = new List<GarmunMemberData>();
			m_scrollView = m_transform.FindChild("ScrollView").GetComponent<UIScrollView>();
			m_grid = m_transform.FindChild("ScrollView/Grid").GetComponent<UIGrid>();
            m_lbMemeberCnt = m_transform.FindChild("Background/lb_memberCnt").GetComponent<UILabel>();

            m_btnSortTime = m_transform.FindChild("Btn_Sort").GetComponent<NoblessButton>();
            m_btnSortTime.setMethod(this.gameObject, "SortOfTime");
            m_lbSortTime = m_btnSortTime.transform.FindChild("Label").GetComponent<UILabel>();

            NGUITools.SetActive(m_transform.gameObject, false);
			m_isInit = true;
		}
	}

	public void Draw()
	{
		m_lbMemeberCnt.text = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetWaitMemberList().Count + "/" + NobDefine.Constant.MAX_GARMUN_MEMBER;
		waitList = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetWaitMemberList();

        waitList.Sort((GarmunMemberData x, GarmunMemberData y) =>
        {
            return x.lastLogin.CompareTo(y.lastLogin);
        });

        if(isReverseTime == true)
            waitList.Reverse();

		// Rows are only ever added, starting from the current child count. With 3 rows and 5
		// applicants, 2 new rows are created.
		for(int n = m_grid.transform.childCount; n < waitList.Count; n++)
		{
			//가입 대기 중인 유저 목록 프리팹화
			GameObject go = Instantiate(ResourcesLoader.Load("UI/Garmun/StandByMember")) as GameObject;
			go.transform.parent = m_grid.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
			go.GetComponent<GarmunWaitMemberData>().Init();
		}

		for(int i = 0; i < waitList.Count; i++)
		{
			m_grid.transform.GetChild(i).GetComponent<GarmunWaitMemberData>().setData(waitList[i]);
		}

		// Surplus rows are reset rather than destroyed, so the pool is kept for later draws.
		for(int i = waitList.Count; i < m_grid.transform.childCount; i++)
		{
			m_grid.transform.GetChild(i).GetComponent<GarmunWaitMemberData>().reset();
		}

		m_grid.Reposition();
		m_scrollView.ResetPosition();
		m_scrollView.SetDragAmount(0.0f, 0.0f, false);
		NGUITools.SetActive(m_transform.gameObject, true);
	}

	public void Show()
	{
		Draw();
	}

	void OnDestroy()
	{
		GarmunApprove.Instance = null;
	}

	public void UpdateScroll()
	{
		m_grid.Reposition();
		m_scrollView.ResetPosition();
	}

    void SortOfTime()
    {
        isReverseTime = !isReverseTime;
        // The button label reads one text key when the order is reversed and another when it is
        // not.
        string sortTimeText = isReverseTime == true ? "UiText_462" : "UiText_463";
        m_lbSortTime.text = LanguageManager.GetText(sortTimeText);
        Draw();
    }
}
