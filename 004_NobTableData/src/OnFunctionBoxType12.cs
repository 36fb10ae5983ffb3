/*
 * Shows a simple box with a title, a text, a value label and an icon sprite; Init caches the
 * widgets and hides the box, and Set writes all four and shows it.
 */
using UnityEngine;

public class OnFunctionBoxType12 : MonoBehaviour
{


    Transform m_transform;

    // 타이틀
    UILabel m_lbTitle;
    // 메시지
    UILabel m_lbText;
    // 수치
    UILabel m_lbValue;
    // icon
    UISprite m_spIcon;

    public void Init()
    {
        m_transform = transform;

        m_lbTitle = m_transform.FindChild("lbTitle").GetComponent<UILabel>();
        m_lbText = m_transform.FindChild("lbText").GetComponent<UILabel>();
        m_lbValue = m_transform.FindChild("Sprite/value").GetComponent<UILabel>();
        m_spIcon = m_transform.FindChild("Sprite/Icon").GetComponent<UISprite>();

        m_transform.gameObject.SetActive(false);
    }

    /// <summary>
    ///  value 는 사용하지 않을경우 string.Empty 으로 호출한다.
    /// </summary>
    public void Set(string str_title, string str_text, string str_value, string sp_icon = "")
    {
        m_lbTitle.text = str_title;
        m_lbText.text = str_text;
        m_lbValue.text = str_value;
        // When no icon argument is passed, the sprite name becomes empty.
        m_spIcon.spriteName = sp_icon;

        m_transform.gameObject.SetActive(true);
    }
}
