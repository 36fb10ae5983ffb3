/*
 * Shows one costume slot in a list. Init caches child widgets and hides the slot, and it must run
 * before SetData. SetData fills the slot from a costume row and a character row, marks it owned
 * when the player's owned list holds the same table index, and shows it. The window that owns the
 * slots drives the ribbon and highlight setters.
 */
using UnityEngine;

public class CostumeItem : MonoBehaviour
{
	public enum CostumeRibonType
	{
		Equip_Costume = 1,
		LimitedEdtion_Costume
	}

	public NobTableData.CostumeTableData costumeTableData = null;
	public NobTableData.CharTableData charTableData = null;
	public CostumeShopData costumeShopData = null;
	public bool isBuyCostume = false;

	UILabel m_lbName = null;
	UISprite m_spRank = null;
	UISprite m_spCostume = null;
	UISprite m_spRibon = null;

	UILabel m_lbRibonText = null;

	UISprite m_spLock = null;
	GameObject m_costumeClick;

	public void Init()
	{
		m_lbName = transform.FindChild("Name").GetComponent<UILabel>();
		m_spRank = transform.FindChild("Rank").GetComponent<UISprite>();
		m_spCostume = transform.FindChild("Icon").GetComponent<UISprite>();
		m_spRibon = transform.FindChild("Ribon").GetComponent<UISprite>();
		m_spRibon.gameObject.SetActive(false);

		m_lbRibonText = transform.FindChild("Ribon/Label").GetComponent<UILabel>();
		m_spLock = transform.FindChild("Lock").GetComponent<UISprite>();
		m_costumeClick = transform.FindChild("CostumeClick").gameObject;
		m_costumeClick.SetActive(false);
		transform.gameObject.SetActive(false);
	}

	public void SetData(NobTableData.CostumeTableData costumeTable, NobTableData.CharTableData charTable)
	{
		this.costumeTableData = costumeTable;
		this.charTableData = charTable;
		this.costumeShopData = null;
		this.isBuyCostume = false;

		// Every non-NORMAL costume starts locked, and the loop below unlocks it only when an owned
		// entry matches.
		m_spLock.gameObject.SetActive(costumeTableData.type == NobDefine.COSTUMESHOP_PERIOD_TYPE.NORMAL ? false : true);
		var costumeShop = Singleton<WorldData>.Instance.m_playerData.OwnCostumeList;
		for (int i = 0; i < costumeShop.Count; ++i)
		{
			NobTableData.CostumeTableData ownTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(costumeShop[i].costumeIdx);
			// If several owned entries share this index, the last one in the list becomes
			// costumeShopData.
			if (costumeShop[i].costumeIdx == costumeTable.tableIndex)
			{
				this.costumeShopData = costumeShop[i];
				this.isBuyCostume = true;
				m_spLock.gameObject.SetActive(false);
			}
		}

		m_lbName.text = costumeTable.name;
		m_spRank.spriteName = Util.CombineString("Rank0", costumeTable.grade.ToString());
		m_spRank.MakePixelPerfect();

		m_spCostume.spriteName = costumeTable.icon;

		transform.gameObject.SetActive(true);
	}

	public void SetActiveCheck(bool b)
	{
		// Colors the UISprite on the slot's own root object, so the root must carry one.
		this.transform.GetComponent<UISprite>().color = b ? Color.yellow : Color.gray;
		m_costumeClick.SetActive(b);
	}

	/// <summary>
	/// 장착유무 리본 SetActive
	/// </summary>
	/// <param name="b">true 일때 장착으로 표시</param>
	public void SetActiveRibon(bool b)
	{
		// Always switches the ribbon to the equip style first, so a limited-edition style set
		// earlier is replaced even when the ribbon is being hidden.
		SetRibonData(CostumeRibonType.Equip_Costume);
		m_spRibon.gameObject.SetActive(b);
	}

	/// <summary>
	/// 원하는 타입으로 셋팅
	/// </summary>
	public void SetRibonData(CostumeRibonType type)
	{
		if (type == CostumeRibonType.Equip_Costume)
		{
			m_spRibon.spriteName = "Ribon_Equip";
			m_lbRibonText.text = LanguageManager.GetText("Costume.03");
		}
		else if (type == CostumeRibonType.LimitedEdtion_Costume)
		{
			m_spRibon.spriteName = "Ribon_Special";
			m_lbRibonText.text = "한정판매";
		}
	}

	/// <summary>
	/// A costume counts as basic when its table index is a multiple of 10, e.g. 1230 is basic and
	/// 1231 is not.
	/// </summary>
	public bool GetBasicCostume()
	{
		return costumeTableData.tableIndex % 10 == 0;
	}
}
