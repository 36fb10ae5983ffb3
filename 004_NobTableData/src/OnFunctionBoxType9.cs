/*
 * Shows a single slot with a title and a name label for one item or character. Init creates the
 * slot above the labels and hides the panel. One Set overload builds a title that names a currency
 * or stamina type and shows that type's item. The other shows any item or character by table
 * index, with an optional amount.
 */
using UnityEngine;

public class OnFunctionBoxType9 : MonoBehaviour
{
    Transform m_transform;
    UILabel m_lbTitle;
    UILabel m_lbName;

    SlotData m_slotData;
    

    public void Init()
    {
        m_transform = transform;

        m_lbTitle = m_transform.FindChild("lbTitle").GetComponent<UILabel>();
        m_lbName = m_transform.FindChild("lbName").GetComponent<UILabel>();

        GameObject obj = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        obj.transform.parent = m_transform;
        obj.transform.localPosition = new Vector3(0f, 84f, 0f);
        obj.transform.localScale = Vector3.one;
        m_slotData = obj.GetComponent<SlotData>();
        m_slotData.Init(true, null, "empty");

        NGUITools.SetActive(m_transform.gameObject, false);
    }

    public void Set(NobDefine.ITEM_TYPE type)
    {
        // Each case formats the same sys.err.06 text with a different item-name key. A type not
        // listed here keeps the previous title.
        switch(type)
        {
            case NobDefine.ITEM_TYPE.Ruby:
                m_lbTitle.text = string.Format(LanguageManager.GetText("sys.err.06"), LanguageManager.GetText("ItName.1"));
                break;

            case NobDefine.ITEM_TYPE.Gold:
                m_lbTitle.text = string.Format(LanguageManager.GetText("sys.err.06"), LanguageManager.GetText("ItName.2"));
                break;

            case NobDefine.ITEM_TYPE.Stamina_Secret:
                m_lbTitle.text = string.Format(LanguageManager.GetText("sys.err.06"), LanguageManager.GetText("ItName.14"));
                break;

            case NobDefine.ITEM_TYPE.Stamina_Daily:
                m_lbTitle.text = string.Format(LanguageManager.GetText("sys.err.06"), LanguageManager.GetText("ItName.13"));
                break;

            case NobDefine.ITEM_TYPE.Stamina_Story:
                m_lbTitle.text = string.Format(LanguageManager.GetText("sys.err.06"), LanguageManager.GetText("ItName.11"));
                break;

            case NobDefine.ITEM_TYPE.Stamina_Wave:
                m_lbTitle.text = string.Format(LanguageManager.GetText("sys.err.06"), LanguageManager.GetText("ItName.16"));
                break;

            case NobDefine.ITEM_TYPE.Stamina_PVP:
                m_lbTitle.text = string.Format(LanguageManager.GetText("sys.err.06"), LanguageManager.GetText("ItName.12"));
                break;

            case NobDefine.ITEM_TYPE.Stamina_Tower:
                m_lbTitle.text = string.Format(LanguageManager.GetText("sys.err.06"), LanguageManager.GetText("ItName.17"));
                break;
        }

        m_lbName.text = string.Empty;

        // The enum value itself is used as the item table index, so each listed type needs an item
        // row with that same index.
        ItemData item = new ItemData((int)type);
        m_slotData.SetItemData(item, false, false, false);

        NGUITools.SetActive(m_transform.gameObject, true);
    }

    /// <summary>
    /// Amount defaults to 0, which shows just the name. Amount is not used for characters.
    /// </summary>
    public void Set(int Index, bool isCharacter, int Amount = 0)
    {
        m_lbTitle.text = LanguageManager.GetText("UiText_636");

        if(isCharacter)
        {
            CharData charData = new CharData(Index);
            m_lbName.text = charData.tableData.name;
            m_slotData.SetCharData(charData, false, false, false);
        }
        else
        {
            ItemData itemdata = new ItemData(Index);
            // A nonzero amount follows "x" with no spaces, so an Amount of 5 gives the name
            // followed by "x5".
            m_lbName.text = Amount == 0 ? itemdata.tableData.name : Util.CombineString(itemdata.tableData.name, "x", Util.NumToCommaStr(Amount));
            m_slotData.SetItemData(itemdata, false, false, false);
        }

        NGUITools.SetActive(m_transform.gameObject, true);
    }
}
