/*
 * Shows a skill's slot and name along with gold and scroll amounts. Init caches the labels,
 * creates the slot 114 units above centre and hides the box; Set fills and shows it, and Close
 * hides it.
 */
using UnityEngine;

public class OnFunctionBoxType3 : MonoBehaviour
{

    Transform m_transform;

    // 이름
    UILabel m_lbName;
    // 골드재화
    UILabel m_lbGoldAmount;
    // 스크롤
    UILabel m_lbScrollAmount;

    // 슬롯
    SlotData m_slotData;

    public void Init()
    {
        m_transform = transform;

        m_lbName = m_transform.FindChild("name").GetComponent<UILabel>();
        m_lbGoldAmount = m_transform.FindChild("Value_Gold").GetComponent<UILabel>();
        m_lbScrollAmount = m_transform.FindChild("Value_Scroll").GetComponent<UILabel>();

        GameObject slotGo = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        slotGo.transform.parent = m_transform;
        slotGo.transform.localPosition = new Vector3(0, 114, 0);
        slotGo.transform.localScale = Vector3.one;
        m_slotData = slotGo.GetComponent<SlotData>();
        m_slotData.Init();

        NGUITools.SetActive(m_transform.gameObject, false);
    }

    public void Set(SkillData skillData, int GoldAmount, int ScrollAmount)
    {
        m_slotData.SetSkillData(skillData, false, true, false);
        // A skill with enchant 0 shows only its table name. Otherwise the name, "LV" and the
        // enchant number are combined; for enchant 2 the pieces are the name, "LV" and "2".
        m_lbName.text = skillData.enchant == 0 ? skillData.tableData.name : Util.CombineString(new string[]{skillData.tableData.name, "LV" ,skillData.enchant.ToString()});
        // The amounts are shown as plain integers, with no thousands separators.
        m_lbGoldAmount.text = GoldAmount.ToString();
        m_lbScrollAmount.text = ScrollAmount.ToString();

        NGUITools.SetActive(m_transform.gameObject, true);
    }

    public void Close()
    {
        NGUITools.SetActive(m_transform.gameObject, false);
    }
}
