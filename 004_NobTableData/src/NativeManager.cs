/*
 * Builds the pop-up and toast from one prefab under this singleton, and Init must run first since
 * every field comes from its lookups. Each ShowPopup call overwrites the labels and both stored
 * actions, so only the latest pop-up's actions can run. A button closes the pop-up before calling
 * its action. The toast hides itself after a fixed delay.
 */
using UnityEngine;
using System;

/// <summary>
/// The system pop-up (a title, a message and one or two buttons) and toast, kept above every
/// scene. A button hides the pop-up, then runs its action.
/// </summary>
public class NativeManager : Singleton<NativeManager>
{
	/// <summary>
	/// Seconds a toast stays up.
	/// </summary>
	const float TOAST_TIME = 2f;

	GameObject m_popup;
	UILabel m_lbTitle;
	UILabel m_lbMessage;
	UILabel m_lbButton1;
	UILabel m_lbButton2;
	GameObject m_button2;
	UILabel m_lbToast;

	Action m_onButton1;
	Action m_onButton2;

	public static NativeManager sharedInstance()
	{
		return Instance;
	}

	public override void Init()
	{
		base.Init();

		Transform root = ResourcesLoader.InstantiateAndReAssignShader("UI/Common/UI_Root(NativePopup)").transform;
		root.name = "UI_Root(NativePopup)";
		root.parent = transform;

		m_popup = root.FindChild("Camera/Popup").gameObject;
		m_lbTitle = root.FindChild("Camera/Popup/Title").GetComponent<UILabel>();
		m_lbMessage = root.FindChild("Camera/Popup/Message").GetComponent<UILabel>();
		m_lbButton1 = root.FindChild("Camera/Popup/Button1/Label").GetComponent<UILabel>();
		root.FindChild("Camera/Popup/Button1").GetComponent<NoblessButton>().setMethod(gameObject, "OnClickButton1");
		m_button2 = root.FindChild("Camera/Popup/Button2").gameObject;
		m_lbButton2 = root.FindChild("Camera/Popup/Button2/Label").GetComponent<UILabel>();
		m_button2.GetComponent<NoblessButton>().setMethod(gameObject, "OnClickButton2");
		m_lbToast = root.FindChild("Camera/Toast").GetComponent<UILabel>();

		// Both start hidden; the root is activated only after all lookups are done.
		m_popup.SetActive(false);
		m_lbToast.gameObject.SetActive(false);
		root.gameObject.SetActive(true);
	}

	public void ShowPopup(string title, string message, Action onOk)
	{
		// Labels the single button "OK".
		ShowPopup(title, message, "OK", onOk, null, null);
	}

	public void ShowPopup(string title, string message, string buttonText, Action onButton)
	{
		ShowPopup(title, message, buttonText, onButton, null, null);
	}

	/// <summary>
	/// A null second button text shows the first button alone.
	/// </summary>
	public void ShowPopup(string title, string message, string button1Text, Action onButton1, string button2Text, Action onButton2)
	{
		m_lbTitle.text = title;
		m_lbMessage.text = message;
		m_lbButton1.text = button1Text;
		m_onButton1 = onButton1;
		m_lbButton2.text = button2Text;
		m_onButton2 = onButton2;
		// Both shorter overloads pass a null second text, so their pop-ups show one button.
		m_button2.SetActive(button2Text != null);

		m_popup.SetActive(true);
	}

	public void OnClickButton1()
	{
		ClosePopup(m_onButton1);
	}

	public void OnClickButton2()
	{
		ClosePopup(m_onButton2);
	}

	void ClosePopup(Action action)
	{
		// Hiding before the action runs lets the action open a new pop-up without it being hidden
		// straight after.
		m_popup.SetActive(false);
		if (action != null)
		{
			action();
		}
	}

	public void ShowToast(string message)
	{
		m_lbToast.text = message;
		m_lbToast.gameObject.SetActive(true);
		// Cancelling the pending hide restarts the timer, so a new toast gets its full two seconds
		// instead of vanishing on an earlier toast's timer.
		CancelInvoke("HideToast");
		Invoke("HideToast", TOAST_TIME);
	}

	void HideToast()
	{
		m_lbToast.gameObject.SetActive(false);
	}
}
