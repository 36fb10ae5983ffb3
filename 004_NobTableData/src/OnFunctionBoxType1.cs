/*
 * Fills a pop-up box with one shared slot and a default-stat block, then shows character details,
 * item evolution text or item enchant levels, depending on which Set overload is called. Init must
 * run first: it finds the child widgets by path, creates the slot from the common slot prefab and
 * hides the box. Each Set hides the sub-panel it does not use and then shows the box, and Close
 * hides it again.
 */
using UnityEngine;

public class OnFunctionBoxType1 : MonoBehaviour
{

    Transform m_transform;
    OnDefaultStat m_defaultStat;

    // 슬롯
    SlotData m_slotData;

    // 강화정보UI
    Transform m_itemEnchantInfo;
    UILabel m_lbEnchant_Before;
    UILabel m_lbEnchant_After;

    // 진화 관련UI
    Transform m_itemEvolution;
    UILabel m_lbEvolution;

    public void Init()
    {
        m_transform = transform;

        m_defaultStat = m_transform.FindChild("DefaultStat").GetComponent<OnDefaultStat>();
        m_defaultStat.Init();

        // The slot is created once here and reused by every Set call; it sits 140 units above the
        // box centre.
        GameObject slotGo = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        slotGo.transform.parent = m_transform;
        slotGo.transform.localPosition = new Vector3(0, 140, 0);
        slotGo.transform.localScale = Vector3.one;
        m_slotData = slotGo.GetComponent<SlotData>();
        m_slotData.Init();

        m_itemEnchantInfo = m_transform.FindChild("ItemEnchant").transform;
        m_lbEnchant_Before = m_transform.FindChild("ItemEnchant/1").GetComponent<UILabel>();
        m_lbEnchant_After = m_transform.FindChild("ItemEnchant/2").GetComponent<UILabel>();

        m_itemEvolution = m_transform.FindChild("ItemEvolution").transform;
        m_lbEvolution = m_transform.FindChild("ItemEvolution/label").GetComponent<UILabel>();

        NGUITools.SetActive(m_transform.gameObject, false);
    }

    public void Set(CharData charData)
    {
        m_slotData.SetCharData(charData);
        m_defaultStat.Set(charData, "2EED1F");

        m_itemEnchantInfo.gameObject.SetActive(false);
        m_itemEvolution.gameObject.SetActive(false);
        NGUITools.SetActive(m_transform.gameObject, true);
    }

    public void Set(ItemData itemData)
    {
        m_slotData.SetItemData(itemData);
        m_defaultStat.Set(null, "FFFFFF");
        // The first blood-stone line is always written, and the grade-specific text below is
        // appended after its newline.
        m_lbEvolution.text = Util.CombineString(new string[] { Util.GetMakeStringBloodStone(itemData, 0), "\n" });

        int grade = (int)itemData.tableData.grade / 2;
        string addEvoGrade = string.Empty;
        // Grades C through S each add one text line. SS adds the second and third blood-stone
        // lines and a colour-tagged system text. Any other grade adds nothing.
        switch (itemData.tableData.grade)
        {
            case NobDefine.ITEM_GRADE.C:
                addEvoGrade = LanguageManager.GetText("UiText_623");
                break;
            case NobDefine.ITEM_GRADE.B:
                addEvoGrade = LanguageManager.GetText("UiText_624");
                break;
            case NobDefine.ITEM_GRADE.A:
                addEvoGrade = LanguageManager.GetText("UiText_625");
                break;
            case NobDefine.ITEM_GRADE.S:
                addEvoGrade = LanguageManager.GetText("UiText_626");
                break;
            case NobDefine.ITEM_GRADE.SS:
                addEvoGrade = Util.CombineString(new string[] { Util.GetMakeStringBloodStone(itemData, 1), "\n", Util.GetMakeStringBloodStone(itemData, 2), "\n[1DFF00FF]", LanguageManager.GetText("systemTxt.003"), "[-]" });
                break;
        }
        m_lbEvolution.text += addEvoGrade;

        m_itemEnchantInfo.gameObject.SetActive(false);
        m_itemEvolution.gameObject.SetActive(true);
        NGUITools.SetActive(m_transform.gameObject, true);
    }

    public void Set(ItemData itemData, int resultEnchant)
    {
        // Without the lobby character or its stone-enchant component nothing is changed, and the
        // box keeps its previous contents and visibility.
        if (EventLobbyCharacter.Instance == null || EventLobbyCharacter.Instance.m_trStoneEnchant == null) return;
        bool isSpecialEnchant = EventLobbyCharacter.Instance.m_trStoneEnchant.IsSpecialEnchant;
        // The before value is the special or the normal enchant level, whichever IsSpecialEnchant
        // selects: enchant_lv 3 with resultEnchant 4 shows "+3" and "+4".
        int enchantLv = isSpecialEnchant ? itemData.special_enchant_lv : itemData.enchant_lv;

        m_slotData.SetItemData(itemData);
        m_defaultStat.Set(null, "FFFFFF");
        m_lbEnchant_Before.text = Util.CombineString(new string[] { "+", enchantLv.ToString() });
        m_lbEnchant_After.text = Util.CombineString(new string[] { "+", resultEnchant.ToString() });
        m_itemEnchantInfo.gameObject.SetActive(true);
        m_itemEvolution.gameObject.SetActive(false);
        NGUITools.SetActive(m_transform.gameObject, true);
    }

    public void Close()
    {
        NGUITools.SetActive(m_transform.gameObject, false);
    }
}
