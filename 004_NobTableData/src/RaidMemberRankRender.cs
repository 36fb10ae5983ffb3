/*
 * Renders one row of the guild member raid ranking. Init creates four character slots from a
 * shared prefab under EmptySlot1 to EmptySlot4. SetData fills in the level, the name, a rank title
 * colored by placement, the raid characters, the weekly play count and the total damage, then
 * shows the row. Close hides it.
 */
using UnityEngine;

public class RaidMemberRankRender : MonoBehaviour {

	Transform				m_transform;
	UILabel					m_lbTitle;
	UILabel					m_lbLevel;
	UILabel					m_lbNickName;
	UILabel					m_lbWeeklyPlayCount;
	UILabel					m_lbWeeklyTotalDamage;
	System.Collections.Generic.List<SlotData> m_slots;
	

	public void Init()
	{
		UnityEngine.Object obj = ResourcesLoader.Load("UI/Common/Slot");
		m_transform = transform;
		m_slots = new System.Collections.Generic.List<SlotData> ();
		m_lbTitle = m_transform.FindChild ("lbType").GetComponent<UILabel>();
		m_lbLevel = m_transform.FindChild ("lbLevel").GetComponent<UILabel>();
		m_lbNickName = m_transform.FindChild ("lbNickName").GetComponent<UILabel>();
		m_lbWeeklyPlayCount = m_transform.FindChild ("MemberRank").FindChild ("WeeklyPlayCount/lb_value").GetComponent<UILabel>();
		m_lbWeeklyTotalDamage = m_transform.FindChild ("MemberRank").FindChild ("WeeklyDamage/lb_value").GetComponent<UILabel>();
		// There are always four slots, and SetData indexes m_slots by raidCharList position, so
		// raidCharList must hold at most four entries.
		for (int i = 0; i < 4; ++i)
		{
			string slotRoot = "EmptySlot" + (i+1);

			GameObject slot = GameObject.Instantiate(obj) as GameObject; 
			slot.transform.parent = m_transform.FindChild(slotRoot).transform;
			slot.transform.localPosition = Vector3.zero;
			slot.transform.localScale = Vector3.one;
			
			SlotData slotData = slot.GetComponent<SlotData>();
			slotData.Init(true, null, "empty", false);
			m_slots.Add(slotData);
		}

	}
	
	public void SetData(GarmunMemberRaidData data, int rank)
	{
		m_lbLevel.text = Util.CombineString(new string[]{"Lv.", data.level.ToString()});	
		m_lbNickName.text = data.nickName.ToString();

		// A member with zero total damage gets a plain white title with "-" in place of a rank,
		// whatever rank was passed.
		if(0 == data.raidTotalDamage)
		{
			m_lbTitle.gradientTop = Color.white;
			m_lbTitle.gradientBottom = Color.white;
			m_lbTitle.text = string.Format(LanguageManager.GetText("UiText_159"), "-");
		}
		else
		{
			if(rank  == 1)
			{
				// Channel values are written on a 0-255 scale and divided by 255 because Color
				// takes floats from 0 to 1. Ranks 1 to 3 get their own gradients, and all other
				// ranks are white.
				m_lbTitle.gradientTop = new Color(255f / 255f, 254f / 255f, 167f / 255f, 255f/ 255f);
				m_lbTitle.gradientBottom = new Color(214f / 255f, 141f / 255f, 0f / 255f, 255f/ 255f);			
			}
			else if(rank == 2)
			{
				m_lbTitle.gradientTop = Color.white;
				m_lbTitle.gradientBottom = new Color(156f / 255f, 179f / 255f, 188f / 255f, 255f/ 255f);
			}
			else if(rank == 3)
			{
				m_lbTitle.gradientTop = new Color(239f / 255f, 184f / 255f, 69f / 255f, 255f/ 255f);
				m_lbTitle.gradientBottom = new Color(200f / 255f, 80f / 255f, 14f / 255f, 255f/ 255f);
			}
			else
			{
				m_lbTitle.gradientTop = Color.white;
				m_lbTitle.gradientBottom = Color.white;
			}
			m_lbTitle.text = string.Format(LanguageManager.GetText("UiText_159"), rank.ToString( ));
		}

		for(int i=0 ; i<data.raidCharList.Count ; i++)
		{
			// An item_id of 0 marks an empty character entry, so that slot is cleared instead of
			// filled.
			if( data.raidCharList[i].item_id != 0 )
			{
				CharData charData = new CharData(data.raidCharList[i]);
				m_slots[i].SetCharData(charData, false, false,false);
			}
			else
			{
				m_slots[i].Reset();
			}
		}

		// Slots past the end of the list are cleared so characters from a previously shown member
		// do not linger when the row is reused.
		for(int i = data.raidCharList.Count; i < m_slots.Count; ++i)
		{
			m_slots[i].Reset();
		}

		m_lbWeeklyPlayCount.text = string.Format(LanguageManager.GetText("UiText_571"), Util.NumToCommaStr(data.raidCount));
		m_lbWeeklyTotalDamage.text = string.Format(LanguageManager.GetText("UiText_426"), Util.NumToCommaStr(data.raidTotalDamage));
		m_transform.gameObject.SetActive(true);
		

	}

	public void Close()
	{
		m_transform.gameObject.SetActive(false);
	}
}
