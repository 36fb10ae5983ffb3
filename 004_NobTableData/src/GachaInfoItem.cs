/*
 * Fills an item card panel with icon, set icon, name, description and star grade, all from the
 * item's table data.
 */
using noblesse;
using UnityEngine;

public class GachaInfoItem : GachaInfoBase
{
    private UISprite m_spItemIcon;
    private UISprite m_spItemSet;

    private readonly float POS_X = -5.0f;
    private readonly float POS_Y_ITEM = 49.0f;
    private readonly float POS_Y_SUBITEM = 3.0f;

    public void Init()
    {
        base.Init();

        m_spItemIcon = transform.FindChild("SpriteIcon").GetComponent<UISprite>();

        m_spItemSet = transform.FindChild("SpriteIcon/SpriteSetIcon").GetComponent<UISprite>();
    }

    public void SetData(ItemData data)
    {
        string desc = string.Empty;
        float yPos = 0.0f;

        // Sub-equipment items get no description, and their name label sits at y 3 instead of y
        // 49.
        if (data.tableData.type != NobDefine.ITEM_TYPE.Item_SubEquipItem)
        {
            desc = Util.GetMakeStringBloodStone(data);
            yPos = POS_Y_ITEM;
        }            
        else
        {
            yPos = POS_Y_SUBITEM;
        }

        m_spItemIcon.spriteName = data.tableData.iconName;

        // The set icon name is built from setIndex; for example, setIndex 2 gives OffStoneSet_2.
        m_spItemSet.spriteName = Util.CombineString(new string[]
		{
			"OffStoneSet_",
            data.tableData.setIndex.ToString()
		});

        m_lbName.text = data.tableData.name;
        m_lbDesc.text = desc;

        m_lbName.transform.localPosition = new Vector3(POS_X, yPos);

        // The grade is passed with no awake type, so items always use the normal star texture.
        SetStar((int)data.tableData.grade);
    }
}
