/*
 * Toggles a tween on the parent object with each click, and sets the arrow child's flip and offset
 * to match once the tween finishes; OnClose forces the reversed state.
 */
using UnityEngine;

public class EventLeftAniButton : MonoBehaviour {

	UITweener tweener;
	int touchCount = 0;

	UISprite m_spArrow;

	public void Init() {
		tweener = transform.parent.GetComponent<UITweener>();
		m_spArrow = transform.FindChild("arrow").GetComponent<UISprite>();
	}

	void OnClick() {
		Singleton<SoundManager>.Instance.PlayUISound("ui_ok", 0f, 1f);
		// Odd click counts play the tween forward and even counts play it in reverse; OnFinish
		// reads the same parity.
		touchCount++;
		if (touchCount % 2 == 0) {
			tweener.PlayReverse();
		}
		else {
			tweener.PlayForward();
		}
	}

	public void OnFinish() {
		if (touchCount % 2 == 0) {
			m_spArrow.transform.localPosition = Vector3.zero;
			m_spArrow.flip = UIBasicSprite.Flip.Vertically;
		}
		else {
			m_spArrow.transform.localPosition = new Vector3(-5, 0, 0);
			m_spArrow.flip = UIBasicSprite.Flip.Horizontally;
		}
	}
	
	public void OnClose() {
		touchCount = 0;
		tweener.PlayReverse();
		m_spArrow.transform.localPosition = Vector3.zero;
		m_spArrow.flip = UIBasicSprite.Flip.Vertically;
	}

}
