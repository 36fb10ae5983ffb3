/*
 * Shows one account buff as an icon slot with a tooltip that opens on click and closes itself
 * after two seconds. Init must run first: it caches the child widgets, points the slot's button at
 * OnClickSlot and the tooltip's button at OnHideTooltip, and hides the slot. Show places the slot
 * in a five-column grid, stores the buff and picks either a character portrait or the buff's icon
 * sprite. ShowTooltip reads that stored buff to build the description and the remaining time.
 */
using UnityEngine;

public class AccountBuffBtn : MonoBehaviour
{
    Transform m_transform;

    AccountBuffData m_buffData = null;

    NoblessButton m_btn = null;
    UISprite m_sprite = null;
    Transform m_tooltip = null;
    NoblessButton m_tooltipIndicator;
    UILabel m_desc = null;
    UILabel m_time = null;
    GameObject m_gachaBuff = null;

    public void Init()
    {
        m_transform = transform;
        m_btn = m_transform.GetComponent<NoblessButton>();
        m_btn.target = m_transform.gameObject;
        m_btn.functionName = "OnClickSlot";
        m_tooltip = m_transform.FindChild("Tooltip");
        m_sprite = m_transform.GetComponent<UISprite>();
        m_tooltipIndicator = m_tooltip.GetComponent<NoblessButton>();
        m_tooltipIndicator.target = m_transform.gameObject;
        m_tooltipIndicator.functionName = "OnHideTooltip";
        m_desc = m_tooltip.FindChild("Desc").GetComponent<UILabel>();
        m_time = m_tooltip.FindChild("Time").GetComponent<UILabel>();
        m_gachaBuff = m_transform.FindChild("GachaImage").gameObject;

        SetActive(false);
    }

    public void Show(AccountBuffData buffData, Transform parent, int idx)
    {
        SetActive(true);

        // Closes any tooltip left open from an earlier buff and cancels its pending auto-hide.
        OnHideTooltip();

        m_buffData = buffData;

        m_transform.parent = parent;
        m_transform.localScale = Vector3.one;
        m_transform.localRotation = Quaternion.Euler(Vector3.zero);

        int column = 5;
        float width = 38f;

        // Slots fill rows of five, 38 units apart; idx 7 gives column 2 and row 1, so x = 76 and y
        // = -38.
        float x = (idx % column) * width;
        float y = -(idx / column) * width;

        m_transform.localPosition = new Vector3(x, y, 0);

        // Buffs with table index 2201 show a character portrait taken from the first entry of
        // itemList, so that list must not be empty; the sprite name is cleared so only the
        // portrait shows.
        if (buffData.tableData.tableIndex.Equals(2201))
        {
            m_gachaBuff.SetActive(true);
            m_sprite.spriteName = string.Empty;

            int itemIndex = m_buffData.itemList[0];
            NobTableData.CharTableData charTable = Util.GetCharDataByGroupIndex(itemIndex, 5);

            UITexture iconTexture = m_gachaBuff.transform.FindChild("Icon").GetComponent<UITexture>();
            iconTexture.mainTexture = ResourcesLoader.Load("UITexture/Character/" + charTable.basePath) as Texture2D;
        }
        else
        {
            m_gachaBuff.SetActive(false);
            m_sprite.spriteName = m_buffData.tableData.iconName;
        }
    }

    public void Hide()
    {
        SetActive(false);
    }

    void SetActive(bool b)
    {
        NGUITools.SetActive(m_transform.gameObject, b);
    }

    void OnClickSlot()
    {
        ShowTooltip();
    }

    void ShowTooltip()
    {
        NGUITools.SetActive(m_tooltip.gameObject, true);

        if (m_buffData.tableData.tableIndex.Equals(2201))
        {
            int itemIndex = m_buffData.itemList[0];
            NobTableData.CharTableData charTable = Util.GetCharDataByGroupIndex(itemIndex, 5);
            // The tooltip uses the part of the name after its last space: "Ab Cd" gives index 2
            // and the substring "Cd", while a name with no space is used whole.
            int space_rank = charTable.name.LastIndexOf(" ");
            if (space_rank < 0)
            {
                m_desc.text = string.Format(LanguageManager.GetText("UiText_799"), charTable.name);
            }
            else
            {
                string nickName = charTable.name.Substring(space_rank + 1, charTable.name.Length - (space_rank + 1));
                m_desc.text = string.Format(LanguageManager.GetText("UiText_799"), nickName);
            }
        }
        else if (m_buffData.rate > 0)
        {
            float value = m_buffData.rate;
            // N0 rounds to a whole number, so a rate of 12.6 shows as "(+13%)".
            m_desc.text = m_buffData.tableData.buffDesc + "(+" + value.ToString("N0") + "%)";
        }
        else
        {
            m_desc.text = m_buffData.tableData.buffDesc;
        }

        // endTime must be on the Time.realtimeSinceStartup clock; a buff already past its end
        // shows the expired text instead of a countdown.
        float remainTime = m_buffData.endTime - Time.realtimeSinceStartup;

        if (remainTime <= 0)
        {
            m_time.text = LanguageManager.GetText("UiText_800");
        }
        else
        {
            // 값을 분리해서 문자열을 만든다.
            int hour = (int)(remainTime / 3600);
            // remainTime 3725.4 gives hour 1, minute 2 and sec 5, each truncated toward zero.
            int minute = (int)((remainTime % 3600) / 60);
            int sec = (int)((remainTime % 3600) % 60);

            // 시분초로 표시
            m_time.text = string.Format(LanguageManager.GetText("UiText_801"), hour, minute, sec);
        }

        // The tooltip hides itself after two seconds unless its own button hides it first.
        Invoke("OnHideTooltip", 2f);
    }

    void OnHideTooltip()
    {
        // Cancelling first keeps a pending auto-hide from firing after a manual hide.
        CancelInvoke("OnHideTooltip");
        NGUITools.SetActive(m_tooltip.gameObject, false);
    }
}
