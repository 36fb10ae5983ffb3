/*
 * Shows a character's slot, name, current level and level after transcendence. Init caches the
 * labels, creates the slot 140 units above centre and hides the box; Set fills and shows it, and
 * Close hides it.
 */
using UnityEngine;

public class OnFunctionBoxType2 : MonoBehaviour
{

    Transform m_transform;

    // 이름
    UILabel m_lbName;
    // 현재 레벨
    UILabel m_lbCurLevel;
    // 초월 후 레벨
    UILabel m_lbTranLevel;

    // 슬롯
    SlotData m_slotData;

    public void Init()
    {
        m_transform = transform;

        m_lbName = m_transform.FindChild("name").GetComponent<UILabel>();
        m_lbCurLevel = m_transform.FindChild("curLevel").GetComponent<UILabel>();
        m_lbTranLevel = m_transform.FindChild("tranLevel").GetComponent<UILabel>();

        GameObject slotGo = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        slotGo.transform.parent = m_transform;
        slotGo.transform.localPosition = new Vector3(0, 140, 0);
        slotGo.transform.localScale = Vector3.one;
        m_slotData = slotGo.GetComponent<SlotData>();
        m_slotData.Init();

        NGUITools.SetActive(m_transform.gameObject, false);
    }

    public void Set(CharData charData)
    {
        m_slotData.SetCharData(charData);
        m_lbName.text = charData.tableData.name;
        m_lbCurLevel.text = charData.level.ToString();
        // The after level is the current level plus a fixed constant: level 50 with a constant of
        // 10 shows 60.
        m_lbTranLevel.text = (charData.level + NobDefine.Constant.LEVEL_BY_TRANCENDENCE).ToString();

        NGUITools.SetActive(m_transform.gameObject, true);
    }

    public void Close()
    {
        NGUITools.SetActive(m_transform.gameObject, false);
    }
}
