/*
 * Shows a small item-detail panel inside this popup at a given world point. UiInit must run first:
 * it builds the SubItemUI wrapper from the "SubItem" child, wires its close button back to this
 * component's CloseSubItem, and hides it. ShowSubItem fills the panel from an ItemData and then
 * places it, and CloseSubItem hides it again. The nested classes wrap child GameObjects so each
 * part can be shown, hidden and positioned through its own transform.
 */
using UnityEngine;
using UnionAssets.FLE;

public class SimpleItemInfoPopup : MonoBehaviour
{
    private SubItemUI                     m_subItemUI;

    public void UiInit()
    {
        m_subItemUI = new SubItemUI(this.transform.FindChild("SubItem"),this.gameObject);
        m_subItemUI.Close();
    }

    private void OnClosePopup(CEvent e)
    {
    }

    /// <summary>
    /// pos is applied as a world position, then read back in local space and shifted 5 right and 5
    /// down, so the panel sits just off the pointer.
    /// </summary>
    public void ShowSubItem(Vector2 pos, ItemData data,CharData charData)
    {
        m_subItemUI.SetData(data,charData);
        Vector2 size = m_subItemUI.GetUISize();

        m_subItemUI.transform.position = pos;
        pos = (Vector2)m_subItemUI.transform.localPosition;
        pos.x += 5;
        pos.y -= 5;
        m_subItemUI.transform.localPosition = pos;
    }

    public void CloseSubItem()
    {
        m_subItemUI.Close();
    }

    /// <summary>
    /// Wraps one child GameObject; the transform property exposes that object's transform so nested
    /// panels can be moved like components.
    /// </summary>
    private abstract class ContanerUI : EventDispatcher
    {
        protected GameObject Container;
        protected ContanerUI(Transform t)
        {
            Container = t.gameObject;
        }
        public void SetActive(bool b)
        {
            Container.SetActive(b);
        }
        public Transform transform
        {
            get { return Container.transform; }
        }
    }

    /// <summary>
    /// Both item and character icons are drawn from the BloodStone atlas; the rank sprite is named
    /// "Rank0" plus the rank, so grade 3 gives "Rank03", and it is resized to that sprite's native
    /// size.
    /// </summary>
    private class IconGroup : ContanerUI
    {
        private UISprite   m_spIcon;
        private UISprite   m_spRank;

        public IconGroup(Transform t) : base(t)
        {
            m_spIcon = t.FindChild("Icon").GetComponent<UISprite>();
            m_spRank = t.FindChild("Rank").GetComponent<UISprite>();
        }

        public void SetItemIcon(ItemData data)
        {
            SetIcon(WorldData.Instance.m_atlasManager.GetAtlas("BloodStone"),data.tableData.iconName,(int)data.tableData.grade);
        }

        public void SetCharIcon(CharData data)
        {
        	SetIcon(WorldData.Instance.m_atlasManager.GetAtlas("BloodStone"), data.tableData.basePath, data.tableData.value);
        }

        private void SetIcon(UIAtlas atlas,string IconName,int rank)
        {
            m_spIcon.atlas = atlas;
            m_spIcon.spriteName = IconName;
            m_spRank.spriteName = Util.CombineString(new string[] { "Rank0", rank.ToString() });
            m_spRank.MakePixelPerfect();
        }
    }

    private class SubItemUI : ContanerUI
    {
        private UISprite                    m_spBack;
        private UILabel                     m_lbTitle;
        private readonly float              SPACING_UNIQUE_TARGET = 10;

        private NoblessButton               m_btnClose;
        private UILabel                     m_lbItemName;
        private UILabel                     m_lbOption;
        private UILabel                     m_lbUniqueTarget;
        private UILabel                     m_lbUniqueOption;
        private IconGroup                   m_iconGroup;

        public SubItemUI(Transform t,GameObject functionTarget) : base(t)
        {
            m_lbTitle = t.FindChild("LabelTitle").GetComponent<UILabel>();
            m_spBack = t.FindChild("BG").GetComponent<UISprite>();
            m_btnClose = t.FindChild("BtnClose").GetComponent<NoblessButton>();
            // The close button calls CloseSubItem by name on functionTarget, which is the popup's
            // GameObject.
            m_btnClose.setMethod(functionTarget, "CloseSubItem", "", "");

            m_lbItemName = t.FindChild("LabelMain").GetComponent<UILabel>();
            m_lbOption = t.FindChild("LabelOption").GetComponent<UILabel>();
            m_lbUniqueTarget = t.FindChild("LabelUniqueTarget").GetComponent<UILabel>();
            m_lbUniqueOption = t.FindChild("LabelUniqueOption").GetComponent<UILabel>();
            m_iconGroup = new IconGroup(t.FindChild("ItemIcon"));
        }

        public void Close()
        {
            SetActive(false);
        }

        /// <summary>
        /// Expects a sub-item table row for data.tableIndex. Both option lists are formatted at the
        /// item's enchant level, and the unique-target line inserts the target character's name
        /// into soulweapon_19 and passes the result through JosaTranslator.
        /// </summary>
        public void SetData(ItemData data, CharData charData)
        {
            m_iconGroup.SetItemIcon(data);
            m_iconGroup.SetActive(true);

            m_lbItemName.text = data.tableData.name;
            NobTableData.SubItemTableData subData = null;
            WorldData.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(data.tableIndex, out subData);
            m_lbOption.text = WindowSubWeaponEquip.GetSkillOptionToString(subData.BaseSkillOptionList, data.enchant_lv);
            m_lbUniqueTarget.text = JosaTranslator.Instance().Translate( string.Format(LanguageManager.GetText("soulweapon_19"), WorldData.Instance.m_tableLoader.GetCharData(subData.UniqueTargetCharTableIndex).name));
            m_lbUniqueOption.text = WindowSubWeaponEquip.GetSkillOptionToString(subData.UniqueSkillOptionList, data.enchant_lv);

            SetActive(true);
        }

        /// <summary>
        /// Size of the background sprite, in widget units.
        /// </summary>
        public Vector2 GetUISize()
        {
            return new Vector2(m_spBack.width, m_spBack.height);
        }
    }
}
