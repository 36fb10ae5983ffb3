/*
 * Shows a skill's name in a clipped panel that follows a UIRipEffect. StartEffect copies the rip
 * effect's current transform, so it should run after ShowRipEffect has placed it. UpdateCoroutine
 * is called from outside each tick: it slides the panel clipping with the rip effect's progress
 * and hides the name once that effect is inactive.
 */
using UnityEngine;
using NobTableData;

public class UISkillNameEffect : MonoBehaviour 
{
	#region MEMBER_VARIABLE
	Transform m_transform;
	UIRipEffect m_ripEffect;
	UIPanel m_panel;
	UILabel m_skillName;

	#endregion
	#region PUBLIC_METHOD
	public void Init()
	{
		m_transform = transform;
		m_panel = m_transform.GetComponent<UIPanel>();
		m_skillName = m_transform.FindChild("Name").GetComponent<UILabel>();
		
		SetActive(false);
	}
	
	void SetActive( bool b )
	{
		NGUITools.SetActive(m_transform.gameObject , b );
	}
	
	public void StartEffect( SkillTableData skillData , UIRipEffect ripEffect )
	{
		SetActive(true);
		
		m_skillName.text = skillData.name;
		
		m_ripEffect = ripEffect;
		
		m_transform.localPosition = m_ripEffect.transform.localPosition;
		m_transform.localScale = m_ripEffect.transform.localScale;
		m_transform.localRotation = m_ripEffect.transform.localRotation;

		m_panel.clipOffset = new Vector2(-800,0);
	}
	
	public void UpdateCoroutine(float delatTime)
	{
		if (m_transform.gameObject.activeSelf && null != m_ripEffect)
		{
			if (m_ripEffect.gameObject.activeSelf)
			{
				float rate = m_ripEffect.GetFrameRate();
				// The offset is -800 + 800 × rate: rate 0 gives -800, 1.0 gives 0 and 2.0 gives
				// 800.
				m_panel.clipOffset = new Vector2(-800.0f + (800.0f * rate), 0);
			}
			else
			{
				SetActive(false);
			}
		}
	}

	#endregion
}
