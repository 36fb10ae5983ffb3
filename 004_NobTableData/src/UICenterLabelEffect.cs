/*
 * Shows a centered label for a set time. Show sets the text, color and font size, optionally
 * stretches the label in vertically, and schedules End to hide it.
 */
using UnityEngine;
using System.Collections;

public class UICenterLabelEffect : MonoBehaviour {

	public enum EFFECT_TYPE {
		NONE = 0,
		INCREASE_Y,
	}

	Transform			m_transform;
	UILabel				m_label;

	//================================================================ 
	public void Init() {
		m_transform		= transform;
		m_label			= m_transform.GetComponent<UILabel>();

		SetActive(false);
	}

	//======================================================
	public void SetActive(bool b) {
		NGUITools.SetActive(m_transform.gameObject, b);
	}

	//=============================================================
	// 보이기
	// text : 중앙에 뜰 라벨 텍스트(국가 처리 되어 있을 것)
	// color : 텍스트 칼라
	// 효과
	// time : 보여줄 시간
	public void Show(string text, Color color, EFFECT_TYPE type, int fontSize, float showTime) {
		// Cancels any pending End, so a new Show restarts the timer instead of being hidden by an
		// earlier one.
		CancelInvoke("End");

		m_label.text 	= text;
		m_label.color 	= color;
		m_label.fontSize = fontSize;
		SetActive(true);

		// 효과 넣기
		if(type.Equals(EFFECT_TYPE.INCREASE_Y)) {
			// Flattening the label to zero height first lets iTween grow it back to full scale,
			// linearly over 0.5 seconds.
			m_transform.localScale = new Vector3(1, 0, 1);
			Hashtable tempHash	= new Hashtable();
			tempHash.Add("scale",	Vector3.one);
			tempHash.Add("time",	0.5f);
			tempHash.Add("easetype",iTween.EaseType.linear);
			iTween.ScaleTo(m_transform.gameObject, tempHash);
		}

		// 끄기
		Invoke ("End", showTime);
	}

	//===============================
	void End() {
		SetActive(false);
	}

}
