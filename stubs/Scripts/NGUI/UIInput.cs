// Stands in for NGUI's UIInput: keeps the typed value (cut to characterLimit) and shows it on its label;
// Submit, called by the host when typing ends, runs onSubmit.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public static UIInput current;

	public UILabel label;
	public string defaultText = "";
	public int characterLimit;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();

	string mValue = "";

	public string value
	{
		get { return mValue; }
		set
		{
			string v = value ?? "";
			if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
			mValue = v;
			if (label != null) label.text = string.IsNullOrEmpty(v) ? defaultText : v;
		}
	}

	public string text { get { return value; } set { this.value = value; } }

	public void Submit()
	{
		if (!gameObject.activeInHierarchy || current != null) return;
		current = this;
		EventDelegate.Execute(onSubmit);
		current = null;
	}
}
