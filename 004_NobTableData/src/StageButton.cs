/*
 * Sets up one story-map stage button with its number label, star sprites and an optional boss
 * dialog label; Init must run before SetStars or DrawBossDialog.
 */
using UnityEngine;

/// <summary>
/// 메인 스토리 던전 스테이지 버튼 관련 기능
/// </summary>
public class StageButton : MonoBehaviour
{
    UILabel m_lbStageName;
    Transform m_tStar;
    UISprite[] m_spStars;

    UILabel m_lbDialog;

    UIButton m_btn;
    public UIButton btn
    {
        get
        {
            return m_btn;
        }
    }

    int m_index;
    public int index
    {
        get
        {
            return m_index;
        }
    }

    public void Init(int idx)
    {
        m_lbStageName = transform.FindChild("Label").GetComponent<UILabel>();

        Transform dialog = transform.FindChild("lbDialog");
        if (null != dialog)
        {
            m_lbDialog = dialog.GetComponent<UILabel>();
        }
        
        m_btn = GetComponent<UIButton>();
        m_tStar = transform.FindChild("stars");
        // Without includeInactive, only star sprites active at Init time are collected, so stars
        // hidden then are never shown by SetStars.
        m_spStars = m_tStar.GetComponentsInChildren<UISprite>();

        m_index = idx;
        m_lbStageName.text = Util.CombineString(index.ToString(), string.Empty);
    }

    public void SetStars(int cnt)
    {
        //별의 갯수에 따라 순차적으로 노출
        for (int i = 0; i < m_spStars.Length; i++)
        {
            var star = m_spStars[i];
            // Star i shows when i < cnt: cnt 2 with three stars shows the first two, and cnt 0 or
            // less hides all of them.
            star.gameObject.SetActive(i < cnt);
        }

    }

    public void DrawBossDialog(string str)
    {
        // Buttons without an lbDialog child ignore the text.
        if (null != m_lbDialog)
        {
            m_lbDialog.text = str;
        }
    }

    
}
