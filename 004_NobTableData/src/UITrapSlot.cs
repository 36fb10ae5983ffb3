/*
 * One row of the trap warning column. StartSlot shows a trap's localized name and countdown and
 * slides the row in from x -740 to -530. UpdateCoroutine refreshes the countdown from the trap on
 * each tick. Once the time reaches zero, the slot hands itself back to its UITrapCount and hides.
 */
using UnityEngine;
using System.Collections;
using NobDefine;
using NobTableData;

public class UITrapSlot : MonoBehaviour 
{
	#region MEMBER_VARIABLE
	Transform m_transform;
	
	UITrapCount m_slotManager;
	TrapBase m_trapBase;
	
	UILabel m_name;
	UILabel m_time;
	#endregion 

	#region PUBLIC_METHOD
	public void Init( UITrapCount manager )
	{
		m_transform = transform;
		
		m_name = m_transform.FindChild("Name").GetComponent<UILabel>();
		m_time = m_transform.FindChild("Time").GetComponent<UILabel>();
		
		m_slotManager = manager;
		
		SetActive(false);
	}
	public void SetActive(bool b)
	{
		NGUITools.SetActive(m_transform.gameObject, b);
	}
	
	public void StartSlot( TrapBase trap , float posY )
	{
		SetActive(true);

		m_trapBase = trap;
		
		m_name.text = GetTrapName( trap.GetData().type );

		// Seconds are rounded up by adding 1 and truncating, so 2.3 shows 3 and 0.4 shows 1.
		int leftTime = (int)(m_trapBase.GetLeftWarningTime() +1);
		
		m_time.text = leftTime.ToString();
		
		m_transform.localPosition = new Vector3(-740 , posY ,0);
		
		Hashtable hash = new Hashtable();
		hash.Add("position", new Vector3(-530 , posY ,0));
		hash.Add("islocal" , true);
		hash.Add("easetype" , iTween.EaseType.easeOutBack);
		hash.Add("time" , 0.3f );
		
		iTween.MoveTo(m_transform.gameObject, hash);
	}

	public void UpdateCoroutine( float deltaTime )
	{
		if (m_transform.gameObject.activeSelf )
		{
			if (null != m_trapBase)
			{
				// time
				float leftTime = m_trapBase.GetLeftWarningTime();
				
				// A warning time of zero or less ends the slot; EndSlot removes the slot from its
				// manager's list before hiding it.
				if (leftTime <= 0.0f )
				{
					EndSlot();
				}
				else 
				{
					m_time.text = ((int)(leftTime+1)).ToString();
				}
			}
		}
	}
	
	public void UpdatePosition( float posY )
	{
		Hashtable hash = new Hashtable();
		hash.Add("position", new Vector3(-530 , posY ,0));
		hash.Add("islocal" , true);
		hash.Add("time" , 0.3f);
		
		iTween.MoveTo(gameObject, hash);
	}
	
	void EndSlot()
	{
		m_slotManager.RemoveTrapSlot(this);
		
		SetActive(false);
	}
	
	string GetTrapName(TRAP_TYPE type)
	{
		// The localization key is TrapName.0 followed by the trap type's integer value, so type 3
		// looks up TrapName.03.
		string code = Util.CombineString(new string[]{"TrapName.0" , ((int)type).ToString() } );
		return LanguageManager.GetText(code);
	}
	#endregion
}
