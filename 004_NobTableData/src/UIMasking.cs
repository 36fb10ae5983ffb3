/*
 * Plays a wipe over a label. StartMaskLabel shows the same text in a normal panel and in a clipped
 * panel, then schedules StartMasking after delay and EndMaskLabel after duringTime. FixedUpdate
 * slides the clip offset's x from maskingOffset.x to its negative over about maskingTime. Both
 * timers start at the same call, so duringTime counts from that call, not from the end of the
 * wipe.
 */
using UnityEngine;
using NobDefine;

public class UIMasking : MonoBehaviour {
	
	Transform					m_transform;
	UIPanel						m_maskingPanel;
	UILabel						m_maskingLabel;				// 마스킹 라벨
	UISprite					m_maskingSprite;			// 마스킹 스프라이트

	UILabel						m_srcLabel;					// 마스킹 될 라벨
	UISprite					m_srcSprite;				// 마스킹 될 스프라이트

	bool						m_isMasking;				// 마스킹 체킹
	Vector2						m_startOffset;				// 시작 오프셋
	Vector2						m_endOffset;				// 종료 오프셋
	float						m_maskingTime;				// 타이밍
	
	//================================================================
	public void Init(DungeonUIManager uiManager) {
		m_transform				= transform;
		m_maskingPanel			= m_transform.FindChild("Panel_Masking").GetComponent<UIPanel>();
		m_maskingLabel			= m_transform.FindChild("Panel_Masking/MaskingLabel").GetComponent<UILabel>();
		m_maskingSprite			= m_transform.FindChild("Panel_Masking/MaskingSprite").GetComponent<UISprite>();
		m_srcLabel				= m_transform.FindChild("Panel_Normal/Label").GetComponent<UILabel>();
		m_srcSprite				= m_transform.FindChild("Panel_Normal/Sprite").GetComponent<UISprite>();

		m_transform.localPosition	= Vector3.zero;
		m_isMasking					= false;

		NGUITools.SetActive(m_transform.gameObject, false);
	}
	
	//================================================================
	// 라벨 시작
	// str : 출력할 문자열
	// localPos : 로컬 위치
	// maskingOffset : 마스킹 오프셋(폰트 크기와 비슷하게 잡아주면 됨)
	// maskingSoft : 마스킹 소프트니스(0, 0) = X, Y 그대로
	// duringTime : 유지 시간
	// maskingTime : 마스킹이 일어나는 시간
	// delay : 마스킹 되기까지 시간
	public void StartMaskLabel(string str, int fontSize, Vector2 localPos, Vector2 maskingOffset, Vector2 maskingSoft, float duringTime, float maskingTime, float delay) {

		NGUITools.SetActive(m_transform.gameObject, true);
		NGUITools.SetActive(m_maskingLabel.gameObject, true);
		NGUITools.SetActive(m_srcLabel.gameObject, true);
		NGUITools.SetActive(m_maskingSprite.gameObject, false);
		NGUITools.SetActive(m_srcSprite.gameObject, false);

		m_srcLabel.transform.localPosition	= new Vector3(localPos.x, localPos.y, 0);
		m_maskingLabel.transform.localPosition	= new Vector3(localPos.x, localPos.y, 0);
		m_srcLabel.text						= str;
		m_maskingLabel.text					= str;
			
		m_startOffset				= maskingOffset;
		// The end offset mirrors the start on x and keeps y, so the clip window sweeps across the
		// text once.
		m_endOffset					= new Vector2(-maskingOffset.x, maskingOffset.y);
		m_maskingPanel.clipOffset	= m_startOffset;
		m_maskingPanel.clipSoftness	= maskingSoft;
		m_maskingTime				= maskingTime;
		Invoke ("StartMasking", delay);
		Invoke ("EndMaskLabel", duringTime);
	}

	void EndMaskLabel() {
		NGUITools.SetActive(m_transform.gameObject, false);
	}
	
	//================================================================
	// 마스킹 시작
	void StartMasking() {
		m_isMasking					= true;
	}
	
	//================================================================
	// 마스킹 끝
	void EndMasking() {
		m_isMasking					= false;
	}

	//================================================================
	void FixedUpdate() {
		if(m_isMasking) {
			// Each tick moves a share of the full distance. With maskingOffset.x 40 and
			// maskingTime 0.5, the distance is -80; at a 0.02 fixed step each tick moves -3.2 and
			// reaches -40 after 25 ticks, which is 0.5 seconds. Inside FixedUpdate, Time.deltaTime
			// returns the fixed step.
			float speed		= (m_endOffset.x - m_startOffset.x) * Time.deltaTime / m_maskingTime;
			m_maskingPanel.clipOffset	= new Vector2( m_maskingPanel.clipOffset.x + speed, m_maskingPanel.clipOffset.y);
			// The sweep direction decides which comparison ends the wipe, so it stops once x
			// reaches or passes the end.
			if(m_endOffset.x > m_startOffset.x) {
				if(m_maskingPanel.clipOffset.x >= m_endOffset.x) {
					EndMasking();
				}
			} else if(m_endOffset.x < m_startOffset.x) {
				if(m_maskingPanel.clipOffset.x <= m_endOffset.x) {
					EndMasking();
				}
			}
		}
	}
	
}
