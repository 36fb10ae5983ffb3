/*
 * Shows a two-slot panel that pairs a target character with a material character, each with a name
 * label under it. Init must run first: it finds both labels, creates two slots from the shared
 * slot prefab under this object and hides the panel. Set fills both slots and labels, then shows
 * the panel. Close hides it again.
 */
using UnityEngine;

public class OnFunctionBoxType4 : MonoBehaviour
{
    Transform m_transform;

    UILabel m_lbTargetName;    
    UILabel m_lbMaterialName;

    SlotData m_slotData_Target;
    SlotData m_slotData_Material;
    
    public void Init()
    {
        m_transform = transform;

        m_lbTargetName = m_transform.FindChild("name_target").GetComponent<UILabel>();
        m_lbMaterialName = m_transform.FindChild("name_material").GetComponent<UILabel>();

        // The two slots sit at the same height at x -126 and x +126, with the target on the left
        // and the material on the right.
        GameObject obj = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        obj.transform.parent = m_transform;
        obj.transform.localPosition = new Vector3(-126f, 140f, 0);
        obj.transform.localScale = Vector3.one;
        m_slotData_Target = obj.GetComponent<SlotData>();
        m_slotData_Target.Init(true, null, "empty");

        GameObject obj2 = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        obj2.transform.parent = m_transform;
        obj2.transform.localPosition = new Vector3(126f, 140f, 0);
        obj2.transform.localScale = Vector3.one;
        m_slotData_Material = obj2.GetComponent<SlotData>();
        m_slotData_Material.Init(true, null, "empty");

        NGUITools.SetActive(m_transform.gameObject, false);
    }

    /// <summary>
    /// Both arguments need loaded table data, because their names are read directly with no null
    /// check.
    /// </summary>
    public void Set(CharData charData_target, CharData charData_material)
    {
        m_slotData_Target.SetCharData(charData_target, false, false, false);
        m_lbTargetName.text = charData_target.tableData.name;

        m_slotData_Material.SetCharData(charData_material, false, false, false);
        m_lbMaterialName.text = charData_material.tableData.name;

        NGUITools.SetActive(m_transform.gameObject, true);
    }
    
    public void Close()
    {
        NGUITools.SetActive(m_transform.gameObject, false);
    }
}
