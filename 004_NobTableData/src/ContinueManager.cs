/*
 * Runs a repeated-play session as a singleton: a play counter with a ceiling, a buff flag, a
 * friend-use flag and an overlay that is built when first needed. The first SetActiveContinueUI
 * call creates the overlay and keeps it across scene loads. It also starts a coroutine that sweeps
 * a highlight across the left and right text sprites every 0.1 seconds. EndContinue clears the
 * session state and hides the overlay, and the overlay's background button reaches it through
 * OnClickCancel.
 */
using UnityEngine;
using System.Collections;

public class ContinueManager : Singleton<ContinueManager>
{
	public bool EndMaxLevel { get { return m_endMaxLevel; } set { m_endMaxLevel = value; } }
	public bool EndLose { get { return m_endLose; } set { m_endLose = value; } }
	public bool EndVibrate { get { return m_endVibrate; } set { m_endVibrate = value; } }

	private Transform m_continueUI;
	private NoblessButton m_cancelButton;
	private BoxCollider m_indicator;
	/// <summary>
	/// Sets how many LeftN and RightN child sprites are looked up and recolored, so children Left0
	/// to Left6 and Right0 to Right6 must exist or the lookups fail on a null transform.
	/// </summary>
	private int MAX_TEXTEFFECT_COUNT = 7;
	private System.Collections.Generic.List<UISprite> m_leftEffect;
	private System.Collections.Generic.List<UISprite> m_rightEffect;
	/// <summary>
	/// Index of the highlight peak; it runs from -2 to 8 so the glow slides in and out past both
	/// ends of the strip.
	/// </summary>
	private int m_curEffect = 0;

	int m_playCount = 0;
	int MAX_PLAY_COUNT = 9999;

	public int PlayCount { get { return m_playCount; } set { m_playCount = value; } }

	bool m_useFriend = false;
	public bool UseFriend { get { return m_useFriend; } set { m_useFriend = value; } }

	NobDefine.Buff_Flag m_buffFlag = NobDefine.Buff_Flag.None;
	public NobDefine.Buff_Flag BuffFlag { get { return m_buffFlag; } set { m_buffFlag = value; } }

	bool m_isContinue = false;
	public bool IsContinue { get { return m_isContinue; } set { m_isContinue = value; } }

	bool m_endMaxLevel = true;
	bool m_endLose = true;
	bool m_endVibrate = true;

	void LoadContinueUI()
	{
		GameObject asset = ResourcesLoader.Load("UI/Common/ContinueUI") as GameObject;
		m_continueUI = Object.Instantiate(asset).transform;
		m_continueUI.localPosition = Vector3.zero;

		m_cancelButton = m_continueUI.FindChild("ContinueCamera/Panel_Continue/Background").GetComponent<NoblessButton>();
		m_cancelButton.target = gameObject;
		m_cancelButton.functionName = "OnClickCancel";

		m_indicator = m_continueUI.FindChild("ContinueCamera/Panel_Continue").GetComponent<BoxCollider>();

		m_leftEffect = new System.Collections.Generic.List<UISprite>();
		m_rightEffect = new System.Collections.Generic.List<UISprite>();
		for (int i = 0; i < MAX_TEXTEFFECT_COUNT; ++i)
		{
			string leftName = Util.CombineString("ContinueCamera/Panel_Continue/TextEffect/Left", i.ToString());
			string rightName = Util.CombineString("ContinueCamera/Panel_Continue/TextEffect/Right", i.ToString());

			m_leftEffect.Add(m_continueUI.FindChild(leftName).GetComponent<UISprite>());
			m_rightEffect.Add(m_continueUI.FindChild(rightName).GetComponent<UISprite>());
		}

		Object.DontDestroyOnLoad(m_continueUI.gameObject);

		// Started only when the overlay is built; the loop never ends and skips its work while the
		// overlay is missing or inactive.
		StartCoroutine(UpdateEffect());
	}

	public void EndContinue(bool vibrate = true)
	{
		IsContinue = false;
		SetActiveContinueUI(false);
		PlayCount = 0;
		BuffFlag = NobDefine.Buff_Flag.None;
		UseFriend = false;

		if (null != WindowDeckAndFrendSelect.instance && null != WindowDeckAndFrendSelect.instance.m_btnContiStart)
		{
			WindowDeckAndFrendSelect.instance.m_btnContiStart.Set(false);
			WindowDeckAndFrendSelect.instance.m_btnContiStart.GetComponent<UIToggleChangeLabelColor>().invalidate();
		}

		// vibrate is false when the player cancels; EndVibrate turns vibration off for every other
		// caller too.
		if (vibrate && EndVibrate)
		{
			Handheld.Vibrate();
		}
	}

	public void SetActiveContinueUI(bool b, bool activeIndicator = false)
	{
		if (null == m_continueUI)
		{
			LoadContinueUI();
		}
		NGUITools.SetActive(m_continueUI.gameObject, b);
		m_indicator.enabled = activeIndicator;
	}

	void OnClickCancel()
	{
		CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_106"));
		EndContinue(false);
	}


	IEnumerator UpdateEffect()
	{
		while (true)
		{
			yield return new WaitForSeconds(0.1f);
			if (null != m_continueUI && m_continueUI.gameObject.activeSelf)
			{
				for (int i = 0; i < MAX_TEXTEFFECT_COUNT; ++i)
				{
					// Worked example with m_curEffect 3: indices 1 to 5 get 0.3, 0.6, 0.9, 0.6,
					// 0.3 and indices 0 and 6 get 0; Color(1, val, val) keeps red full, so the
					// peak is pale and far sprites are pure red.
					int gap = Mathf.Abs(i - m_curEffect);
					float val = 0;

					if (gap.Equals(0))
						val = 0.9f;
					else if (gap.Equals(1))
						val = 0.6f;
					else if (gap.Equals(2))
						val = 0.3f;
					else
						val = 0.0f;

					m_leftEffect[i].color = new Color(1, val, val);
					m_rightEffect[i].color = new Color(1, val, val);
				}
				m_curEffect++;
				// Wrapping from 9 back to -2 gives eleven steps, about 1.1 seconds per sweep, with
				// the peak off the strip at both ends.
				if (m_curEffect >= MAX_TEXTEFFECT_COUNT + 2)
				{
					m_curEffect = -2;
				}
			}
		}
	}

	public void AddPlayCount()
	{
		++PlayCount;
	}

	/// <summary>
	/// AddPlayCount never checks the ceiling, so callers use this to stop once the count reaches
	/// 9999.
	/// </summary>
	public bool MaxPlayCount()
	{
		return PlayCount >= MAX_PLAY_COUNT;
	}
}
