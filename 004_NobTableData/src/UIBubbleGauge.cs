/*
 * Animates a row of five bubble sprites. SetBubbleCount compares the new count with the last one,
 * pops in the bubbles gained or fades out the bubbles lost, and leaves the rest untouched.
 */
using UnityEngine;
using NobDefine;

public class UIBubbleGauge : MonoBehaviour {

	Transform			m_transform;
	UISprite[]			m_gauge;
	int					m_lastCount;

	//================================================================
	public void Init() {
		m_transform			= transform;
		m_gauge				= new UISprite [(int)Constant.MAX_BUBBLE_COUNT];
		m_gauge[0]			= m_transform.FindChild("Back0/Gauge").GetComponent<UISprite>();
		m_gauge[1]			= m_transform.FindChild("Back1/Gauge").GetComponent<UISprite>();
		m_gauge[2]			= m_transform.FindChild("Back2/Gauge").GetComponent<UISprite>();
		m_gauge[3]			= m_transform.FindChild("Back3/Gauge").GetComponent<UISprite>();
		m_gauge[4]			= m_transform.FindChild("Back4/Gauge").GetComponent<UISprite>();

		for(int i = 0; i < m_gauge.Length; ++i) {
			// Every bubble starts invisible until an increase gives it an opaque color.
			m_gauge[i].alpha	= 0f;
		}
	}

	//================================================================
	// 갯수 설정
	public void SetBubbleCount(byte count) {
		// 갯수 증가시 효과 추가
		if(count > m_lastCount) {
			// Only indices between the old and new count animate: going from 2 to 4 pops indices 2
			// and 3, and going from 4 to 1 fades indices 1, 2 and 3.
			for(int i = 0; i < m_gauge.Length; ++i) {
				if(i >= m_lastCount && i < count) {
					SetGaugeEffect(i, true);
				}
			}
		}
		// 갯수 감소시 효과 추가
		else if(count < m_lastCount) {
			for(int i = 0; i < m_gauge.Length; ++i) {
				if(i >= count && i < m_lastCount) {
					SetGaugeEffect(i, false);
				}
			}
		}

		// m_lastCount starts at 0, so the first call pops every bubble below count.
		m_lastCount			= count;
	}

	//==============================================================
	// 코루틴 업데이트
	public void UpdateCoroutine(float deltaTime) {
	}

	//==============================================================
	// 효과용 버블
	void SetGaugeEffect(int index, bool isAdd) {
		UISprite bubble		= m_gauge[index];

		// 추가 시 큰 버블 표시 후 점점 작아짐
		if(isAdd) {
			// The opaque color makes a bubble visible again after Init or a fade, and it then
			// shrinks from 4x to normal size over 0.3 seconds.
			bubble.color		= new Color(1, 0.05f, 0.05f, 1);
			bubble.transform.localScale	= new Vector3(4f, 4f, 1);
			TweenScale.Begin(bubble.gameObject,  0.3f, Vector3.one);
		} 
		// 감소 시 큰 버블이 점차 커지며 투명해짐
		else {
			bubble.color		= new Color(0, 0.6f, 1, 1);
			bubble.transform.localScale	= Vector3.one;
			TweenAlpha.Begin(bubble.gameObject, 0.5f, 0);
			TweenScale.Begin(bubble.gameObject, 0.5f, new Vector3(3f, 3f, 1f));
		}

	}

}
