/*
 * Shows a message panel with a title and two text lines. Init looks up the three labels and hides
 * the panel. Set writes all three texts at once and shows it.
 */
using UnityEngine;

public class OnFunctionBoxType5 : MonoBehaviour
{
    Transform m_transform;
    UILabel m_lbTitle;
    UILabel m_lbmsg1;
    UILabel m_lbmsg2;

    public void Init()
    {

        m_transform = transform;

        m_lbTitle = m_transform.FindChild("lbTitle").GetComponent<UILabel>();
        m_lbmsg1 = m_transform.FindChild("lbMsg1").GetComponent<UILabel>();
        m_lbmsg2 = m_transform.FindChild("lbMsg2").GetComponent<UILabel>();

        NGUITools.SetActive(m_transform.gameObject, false);
    }

    public void Set(string title, string msg1, string msg2)
    {
        m_lbTitle.text = title;
        m_lbmsg1.text = msg1;
        m_lbmsg2.text = msg2;

        NGUITools.SetActive(m_transform.gameObject, true);
    }
}
