/*
 * Shows a scrollable list of member point rows cloned from one template row already in the scene.
 * Show calls Init lazily the first time, and AddSlot clones the template until the list holds the
 * requested count.
 */
using UnityEngine;
using NobDefine;
using noblesse;
using System.Collections.Generic;

public class OnGarmunMemberPoint : MonoBehaviour
{
    private Transform m_transform;
    private UIScrollView m_scroll;
    private UIGrid m_grid;
    private MemberPointRender m_memberPointRender;
    private List<MemberPointRender> list_memberPoint;

    /// <summary>
    /// m_transform doubles as the initialised flag, and the template row becomes the list's first
    /// entry.
    /// </summary>
    void Init()
    {
        m_transform = transform;
        m_scroll = m_transform.FindChild("ScrollView").GetComponent<UIScrollView>();
        m_grid = m_transform.FindChild("ScrollView/grid").GetComponent<UIGrid>();

        list_memberPoint = new List<MemberPointRender>();

        m_memberPointRender = m_transform.FindChild("ScrollView/grid/child").GetComponent<MemberPointRender>();
        m_memberPointRender.Init();
        list_memberPoint.Add(m_memberPointRender);
    }

    public void Show()
    {
        if(m_transform == null)
        {
            Init();
        }
        m_transform.gameObject.SetActive(true);
    }
    

    private void AddSlot(int count)
    {
        Transform o_slot = m_memberPointRender.transform;

        // Starts from the current count, so a count not above it adds nothing; clones start hidden
        // and are laid out by one Reposition.
        for (int i = list_memberPoint.Count; i < count; i++)
        {
            Transform temp = Instantiate(o_slot) as Transform;

            MemberPointRender selectorSlot = temp.GetComponent<MemberPointRender>();
            selectorSlot.Init();

            list_memberPoint.Add(selectorSlot);

            temp.parent = m_grid.transform;
            temp.localScale = Vector3.one;
            temp.localPosition = Vector3.zero;
            temp.gameObject.SetActive(false);
        }
        m_grid.Reposition();
    }
}
