/*
 * Shows text in a popup that fades through the Background TweenAlpha. Init must run before
 * ShowMsg: it registers this instance with ChattingManager and caches the transform and label that
 * ShowMsg uses.
 */
using UnityEngine;

public class EventPreview : MonoBehaviour {
	private Transform m_transform;
	private UILabel lb_chatMsg;

	public void Init()
	{
		ChattingManager.Instance.eventPreview = this;
		m_transform = base.transform;

		lb_chatMsg = m_transform.FindChild("Background/Label").GetComponent<UILabel>();

		NGUITools.SetActive(m_transform.gameObject, false);
		ShowMsg(string.Empty);
	}
	
	public void ShowMsg(string msg)
	{
		NGUITools.SetActive(m_transform.gameObject, true);
		lb_chatMsg.text = msg;

		m_transform.FindChild("Background").gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
		m_transform.FindChild("Background").gameObject.GetComponent<TweenAlpha>().PlayForward();
		m_transform.FindChild("Background").gameObject.GetComponent<TweenAlpha>().PlayReverse();
	}
}
