/*
 * Flashes four outline sprites by switching all of them between two sprite names every 0.07
 * seconds in a coroutine until Hide stops it; StartEffect(float) also schedules Hide.
 */
using UnityEngine;
using System.Collections;

public class UIOutLineEffect : MonoBehaviour {

	const int MAX_OUTLINE_KIND	= 2;
	const int MAX_OUTLINE_COUNT	= 4;
	const float TIME_GAP		= 0.07f;

	Transform					m_transform;
	UISprite[]					m_outlineList;

	int							m_curKind;

	bool						m_isShow;
	float						m_endTime;
	//========================================================
	public void Init() {
		m_transform		= transform;
		m_outlineList	= new UISprite[MAX_OUTLINE_COUNT];
		for(int i = 0 ; i < MAX_OUTLINE_COUNT ; ++i) {
			m_outlineList[i]	= m_transform.FindChild("OutLine" + i).GetComponent<UISprite>();
		}

		SetActive(false);
	}

	//=========================================================
	public void SetActive(bool b) {
		NGUITools.SetActive(m_transform.gameObject, b);
	}

	//=========================================================
	// 일정시간 보여주기
	public void StartEffect(float duringTime) {
		StartEffect();
		Invoke("Hide", duringTime);
	}

	//========================================================
	// 보여주기
	public void StartEffect() {
		m_isShow	= true;
		m_curKind	= 0;
		// The object is activated before StartCoroutine, because Unity cannot start a coroutine on
		// an inactive object.
		SetActive(true);
		UpdateSprite();
		StartCoroutine("UpdateEffect");
	}

	//========================================================
	// 숨기기
	public void Hide() {
		// Clears any scheduled Hide, so a manual hide leaves no timer behind to close a later
		// show.
		CancelInvoke("Hide");
		// The coroutine was started by name, which is what lets it be stopped by name here.
		StopCoroutine("UpdateEffect");
		SetActive(false);
		m_isShow	= false;
	}

	//==========================================================
	IEnumerator UpdateEffect() {
		while(true) {
			yield return new WaitForSeconds(TIME_GAP);

			// 숨기기
			if(!m_isShow) {
				Hide();
				break;
			}

			// 스프라이트 이미지 변경
			SetNextFrame();

		}
	}

	//=============================================================
	void SetNextFrame() {
		// m_curKind cycles 0, 1, 0 and so on, giving the sprite names out_line1 and out_line2.
		if(++m_curKind >= MAX_OUTLINE_KIND){
			m_curKind	= 0;
		}
		UpdateSprite();
	}
	//=============================================================
	void UpdateSprite() {
		for(int i = 0 ; i < m_outlineList.Length ; ++i) {
			m_outlineList[i].spriteName	= "out_line" + (m_curKind + 1);
		}
	}
	
}
