/*
 * Shows the reward boxes gathered in a dungeon as a stack of four fixed widgets, keyed by box ids
 * 2041001 to 2041004. Init resets every count label to 0 and hides the boxes. AddRewardBox reveals
 * a box the first time it is reported, stacks it below the earlier ones and adds to its count.
 * GetDropBoxUIScreenPosition gives a box's screen point for a given UI camera.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIRewardBox : MonoBehaviour 
{
	#region CONSTANT
	/// <summary>
	/// Vertical step between stacked boxes: the first revealed box sits at y 0, the second at -70,
	/// the third at -140.
	/// </summary>
	const float UI_POS_GAPY = -70f;
	#endregion
	#region MEMBER_VARIABLE
	Transform m_transform;
	Dictionary<int , GameObject > m_objectList;
	float m_uiPosY;
	#endregion
	
	#region PUBLIC_METHOD
	public void Init()
	{
		m_transform = transform;
		
		// ex : 2041001~2041004 적정 수준의 박스 id 고정임.
		// Box0~3이 실제로존재하고 있기 때문에 Box0~3 UI오브젝트 검색.
		m_objectList = new Dictionary<int, GameObject>();
		
		m_objectList.Add( 2041001 , m_transform.FindChild("Box0").gameObject );
		m_objectList.Add( 2041002 , m_transform.FindChild("Box1").gameObject );
		m_objectList.Add( 2041003 , m_transform.FindChild("Box2").gameObject );
		m_objectList.Add( 2041004 , m_transform.FindChild("Box3").gameObject );
		
		// init object
		Dictionary<int, GameObject>.Enumerator e = m_objectList.GetEnumerator();
		while (e.MoveNext())
		{		
			e.Current.Value.transform.FindChild("Count").GetComponent<UILabel>().text = "0";
			e.Current.Value.SetActive(false);
		}

		// reset uiPosY
		m_uiPosY = 0f;
	}
	// 이것은 얻은 보상상자를 보여주는 함수.
	public void AddRewardBox( int boxIndex , int count )
	{
		// Box ids that are not among the four keys are ignored.
		if (m_objectList.ContainsKey(boxIndex))
		{ 
			if(m_objectList[boxIndex].activeSelf==false)
			{
				m_objectList[boxIndex].transform.localPosition = new Vector3(0, m_uiPosY, 0f);
				m_uiPosY += UI_POS_GAPY;
			}

			m_objectList[boxIndex].SetActive(true);

			UILabel labelCount = m_objectList[boxIndex].transform.FindChild("Count").GetComponent<UILabel>();

			// The label holds the running total, so reports of 2 and then 3 show 5.
			int curCount = System.Convert.ToInt32(labelCount.text);
			curCount += count;
			labelCount.text = curCount.ToString();

			// The burst effect and the punch play only for positive counts.
			if(count > 0)
			{
				// 일단 박스를 먹을 경우에만
				GameObject clone = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/Box_Reward");
				clone.AddComponent<EffectAutoDestroy>();
				clone.transform.parent = m_objectList[boxIndex].transform;
				clone.transform.localScale = Vector3.one;
				clone.transform.localPosition = Vector3.zero;

				iTween.PunchScale(m_objectList[boxIndex], new Vector3(1.5f,1.5f,1.5f), 0.49f);
			}
		}
	}
	
	public Vector3 GetDropBoxUIScreenPosition(int boxIndex , Camera uiCam)
	{
		// An id outside the four keys throws KeyNotFoundException from the dictionary indexer.
		Vector3 pos = uiCam.WorldToScreenPoint( m_objectList[boxIndex].transform.position );
		return pos;
	}
	#endregion	
}
