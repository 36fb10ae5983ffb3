/*
 * Runs a set of buff toggles, each of which carries a BuffFlagComponent. Init must run before the
 * other methods. It collects the toggles, sets up each cost label, hooks a UI sound to every
 * change and hides the block overlay. SetToggleByFlag either checks toggles from a bitmask or
 * shows the block and clears them all. GetCost sums the costs and ORs the flags of the checked
 * toggles.
 */
using UnityEngine;
using System.Collections.Generic;


public class BuffWidget : MonoBehaviour 
{
	private List<UIToggle> m_toggles;
	private Transform	   m_blockObject;

	public void Init()
	{
        // Passing true also collects toggles that are currently inactive, so hidden options still
        // count.
        m_toggles = new List<UIToggle>(transform.GetComponentsInChildren<UIToggle>(true));
		
		foreach(UIToggle toggle in m_toggles)
		{
			toggle.GetComponent<BuffFlagComponent>().Init();
			
			toggle.onChange.Add(new EventDelegate(this,"OnClickToggle"));
		}
	
		m_blockObject = transform.FindChild("ScrollView/Block");
		m_blockObject.gameObject.SetActive(false);

	}
	
	public void Clear()
	{
		foreach(UIToggle toggle in m_toggles)
		{
			toggle.value = false;
		}
	}
	
	public void SetToggleByFlag(NobDefine.Buff_Flag flag,bool isUsable)
	{
		if(isUsable)
		{
			m_blockObject.gameObject.SetActive(false);
			for(int i = 0 ; i < m_toggles.Count ; ++i)
			{
				NobDefine.Buff_Flag tFlag = m_toggles[i].GetComponent<BuffFlagComponent>().flag;
				// A toggle is checked if its flag shares any bit with the mask. For example, a
				// mask holding two buffs checks both of those toggles.
				m_toggles[i].value = (tFlag & flag) != 0;
			}
		}
		else
		{
			m_blockObject.gameObject.SetActive(true);
			for(int i = 0 ; i < m_toggles.Count ; ++i)
			{
				m_toggles[i].value = false;
			}
		}
	}
	
	public void OnClickToggle()
	{
		Singleton<SoundManager>.Instance.PlayUISound("ui_select", 0f, 1f);
	}
	public void GetCost(out int sumValue,out NobDefine.Buff_Flag flag)
	{
		flag = NobDefine.Buff_Flag.None;
		sumValue = 0;
		foreach(UIToggle toggle in m_toggles)
		{
			if(toggle.value)
			{
				sumValue += toggle.GetComponent<BuffFlagComponent>().cost;
				flag = flag | toggle.GetComponent<BuffFlagComponent>().flag;
			}
		}
	}
}
