/*
 * Fills one reward row with an icon and a label from a reward table entry; Init must cache the
 * icon and label children before Set is called.
 */
using UnityEngine;

public class AdventureRewardItemRenderer : MonoBehaviour {

    UISprite m_spIcon;
    UILabel m_lbValue;

    public void Init()
    {
        m_spIcon = transform.FindChild("icon").GetComponent<UISprite>();
        m_lbValue = transform.FindChild("label").GetComponent<UILabel>();
    }

    public void Set(NobTableData.RewardTableData rewardData)
    {
		if (rewardData.category.Equals(NobDefine.ITEM_CATEGORY.Character))
		{
			NobTableData.CharTableData charData = WorldData.Instance.m_tableLoader.GetCharData(rewardData.itemIndex);
			m_spIcon.spriteName = charData.basePath;
			m_spIcon.atlas = WorldData.Instance.m_atlasManager.GetAtlas("HeroIcon");
			m_lbValue.text = charData.name;
		}
		else
		{
			NobTableData.ItemTableData itemData = WorldData.Instance.m_tableLoader.GetItemData(rewardData.itemIndex);
			m_spIcon.spriteName = itemData.iconName;
			m_spIcon.atlas = WorldData.Instance.m_atlasManager.GetAtlas("BloodStone");

			// An item with maxAmount 1 shows only its name; any other amount is appended after a
			// space, formatted by Util.NumToCommaStr.
			if (rewardData.maxAmount == 1)
			{
				m_lbValue.text = itemData.name;
			}
			else
			{
				m_lbValue.text = itemData.name + " " + Util.NumToCommaStr(rewardData.maxAmount);
			}
		}
    }
}
