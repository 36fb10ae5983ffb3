/*
 * Lists active trap warnings in a column of at most five slots, reused from a pool built from
 * children Slot0 to Slot4. AddTrapSlot takes a pooled slot for a trap and appends it. Each slot
 * hands itself back through RemoveTrapSlot when its time runs out. UpdateCoroutine, driven from
 * outside, ticks every slot and re-spaces the column after any add or remove.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using NobDefine;
using NobTableData;

public class UITrapCount : MonoBehaviour 
{
	#region CONSTANT
	const int MAX_SLOT_COUNT = 5;
	#endregion
	#region MEMBER_VARIABLE
	Transform m_transform;
	Queue<UITrapSlot> m_slotPool;
	List<UITrapSlot> m_slotList;
	
	bool m_needUpdatePosition;
	#endregion 

	#region PUBLIC_METHOD
	public void Init()
	{
		m_transform = transform;
		
		// create slot
		m_slotPool = new Queue<UITrapSlot>();

		for (int i = 0; i < MAX_SLOT_COUNT; i++)
		{
			Transform uiTransform = m_transform.FindChild(Util.CombineString(new string[]{"Slot",i.ToString()}));
			UITrapSlot trapSlot = uiTransform.gameObject.AddComponent<UITrapSlot>();
			trapSlot.Init(this);

			m_slotPool.Enqueue(trapSlot);
		}
		
		// create slot list;
		m_slotList = new List<UITrapSlot>();
	}
	
	public void AddTrapSlot( TrapBase trap )
	{
		// When all five slots are in use, the trap is not shown.
		if (m_slotPool.Count <= 0) return;
		
		UITrapSlot trapSlot = m_slotPool.Dequeue();
		m_slotList.Add(trapSlot);
		
		float posY = GetPosY(m_slotList.Count - 1);

		trapSlot.StartSlot( trap , posY );
		
		m_needUpdatePosition = true;

	}
	
	public void RemoveTrapSlot( UITrapSlot slot )
	{
		m_slotList.Remove(slot);
		m_slotPool.Enqueue(slot);
		
		m_needUpdatePosition = true;
	}
	
	void UpdatePosition()
	{
		for (int i = 0; i < m_slotList.Count; i++)
		{
			// update position
			Hashtable hash = new Hashtable();
			hash.Add("position", new Vector3(-530 , GetPosY(i) ,0));
			hash.Add("islocal" , true);
			hash.Add("time" , 0.3f);
			
			iTween.MoveTo(m_slotList[i].gameObject, hash);
		}
		
		m_needUpdatePosition = false;
	}
	
	public void UpdateCoroutine( float deltaTime )
	{
		bool needScrollPosition = false;

		if (m_needUpdatePosition)
		{
			// Re-spacing waits until no active iTween remains among the children, so it does not
			// cut into a slide that is still running.
			iTween itween = m_transform.GetComponentInChildren<iTween>(false);
			if (null == itween)
			{
				needScrollPosition = true;
			}
		}

		for (int i = 0; i < m_slotList.Count; i++)
		{
			if (needScrollPosition)
			{
				m_slotList[i].UpdatePosition(GetPosY(i));
			}

			m_slotList[i].UpdateCoroutine(deltaTime);
		}
		
		if (needScrollPosition)
		{
			m_needUpdatePosition = false;
		}
	}

	float GetPosY( int index )
	{
		// Row y by index: 0 gives 140, 1 gives 82, 4 gives -92.
		return (140 - (index * 58));
	}
	#endregion
}
