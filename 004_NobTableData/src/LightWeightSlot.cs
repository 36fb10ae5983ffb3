/*
 * Shows one item in a small slot made of a rank frame, an icon and an enchant label. If the slot
 * has a button, clicks go to a method the caller chooses. UiInit must run before SetMetrod or
 * SetData, because both use the child references it caches.
 */
using UnityEngine;

public class LightWeightSlot : MonoBehaviour
{
    public int dataIndex { get; protected set; }
    public ItemData m_data { get; protected set; }

    UISprite rank;
    UISprite icon;
    UILabel m_lbStr;
    NoblessButton m_btn;

    /// <summary>
    /// These objects are active only while the slot is empty, that is, when SetData gets no item or
    /// an item without table data.
    /// </summary>
    public GameObject[] m_deActivaleObject;

    public void UiInit()
    {
        rank = transform.FindChild("Rank").GetComponent<UISprite>();
        icon = transform.FindChild("icon").GetComponent<UISprite>();
        m_lbStr = transform.FindChild("str").GetComponent<UILabel>();
        m_btn = this.GetComponent<NoblessButton>();

        // The collider is sized to the icon so the click area matches what is drawn.
        if (m_btn != null)
        {
            GetComponent<BoxCollider>().size = icon.localSize;
            m_btn.IsScaleChange = false;
        }
    }

    public void SetMetrod(GameObject target, string function)
    {
        if (m_btn != null)
        {
            m_btn.setMethod(target, function, string.Empty, string.Empty);
        }
    }

    public void SetData(ItemData data)
    {
        m_data = data;
        string iconStr = "0";
        string rankStr = "0";
        string lvupStr = string.Empty;

        dataIndex = 0;

        // An empty slot falls back to the sprite names "0", a blank label and dataIndex 0.
        bool isActive = data != null && data.tableData != null;
        if(isActive)
        {
            dataIndex = data.dataIndex;
            iconStr = data.tableData.iconName;
            rankStr = Util.CombineString("Rank0", ((int)data.tableData.grade).ToString());
            // Enchant level 5 gives the label "+5", and level 0 leaves the label blank.
            if(data.enchant_lv != 0)
            {
                lvupStr = "+" + data.enchant_lv;
            }
        }

        for(int i = 0; i < m_deActivaleObject.Length; i++)
        {
            m_deActivaleObject[i].SetActive(!isActive);
        }

        m_lbStr.text = lvupStr;
        icon.spriteName = iconStr;
        rank.spriteName = rankStr;
        rank.MakePixelPerfect();
    }
}
