/*
 * Shows queued title and subtitle pairs one at a time, with a tweened entry. AddPack enqueues
 * pairs and Show opens the popup on the first pair. Each tap on the dark background advances only
 * after the one-second wait has shown the next label, and an empty queue closes the popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class popupWithEffect : MonoBehaviour {

	UIButtonMessage m_btn;
	GameObject m_Group;
	UILabel m_lbTitle;
	UILabel m_lbSub;
	GameObject m_lbNext;

	UITweener[] tweeners;

	private Queue<textPack> m_textPackList = new Queue<textPack>();
	struct textPack {
		public string strTitle;
		public string strSub;
	}

	public void Init() {
		m_btn = transform.FindChild("dark").GetComponent<UIButtonMessage>();
		m_btn.target = this.gameObject;
		m_btn.functionName = "OnClickNext";

		m_Group = transform.FindChild("group").gameObject;
		m_lbTitle = m_Group.transform.FindChild("LabelTitle").GetComponent<UILabel>();
		m_lbSub = m_Group.transform.FindChild("LabelSub").GetComponent<UILabel>();
		m_lbNext = m_Group.transform.FindChild("LabelNext").gameObject;

		tweeners = m_Group.GetComponentsInChildren<UITweener>();

		Close ();
	}

	void OnClickNext() {
		if (Nextable) {
			Next();
		}
	}

	public void Show() {
		if (m_textPackList.Count <= 0) {
			Close();
			return;
		}

		// If the popup is already open, Show returns, and newly added packs wait in the queue for
		// taps.
		if (this.gameObject.activeSelf)
			return;
		this.gameObject.SetActive (true);
		Next ();
	}
	
	void Next() {
		if (m_textPackList.Count <= 0) {
			Close();
			return;
		}

		m_lbNext.SetActive (false);
		
		textPack tPack = m_textPackList.Dequeue ();
		m_lbTitle.text = tPack.strTitle;
		m_lbSub.text = tPack.strSub;

		// Every tween restarts from its beginning for each entry.
		foreach (UITweener twn in tweeners) {
			twn.ResetToBeginning();
			twn.PlayForward();
		}
		StartCoroutine(changeClickable());
	}

	void Close() {
		Nextable = false;
		this.gameObject.SetActive (false);
	}

	IEnumerator changeClickable() {
		Nextable = false;
		yield return new WaitForSeconds (1f);
		Nextable = true;
	}

	/// <summary>
	/// Clickability is stored as LabelNext's active state, so the label is shown exactly when a tap
	/// may advance.
	/// </summary>
	bool Nextable {
		get { return m_lbNext.activeSelf; }
		set { m_lbNext.SetActive(value); }
	}
	
	public void AddPack(string in_title, string in_sub) {
		m_textPackList.Enqueue(new textPack() {
			strTitle = in_title,
			strSub = in_sub
		});
	}
}
