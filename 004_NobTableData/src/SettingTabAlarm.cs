using UnityEngine;

/// <summary>
/// Notification tab: each toggle stores its value into OptionManager, plus all-on and all-off
/// shortcuts.
/// </summary>
public class SettingTabAlarm : SettingTabBase {
	NoblessButton m_tAllOn;
	NoblessButton m_tAllOff;

	public override void Init() {
		AddToggleEvent(transform, "OnClickSettingBtn");
		m_tAllOn = transform.FindChild("AllToggle/Btn_ON").GetComponent<NoblessButton>();
		m_tAllOff = transform.FindChild("AllToggle/Btn_OFF").GetComponent<NoblessButton>();
		m_tAllOn.target = gameObject;
		m_tAllOn.functionName = "OnClickAllOn";
		m_tAllOff.target = gameObject;
		m_tAllOff.functionName = "OnClickAllOff";
		InitToggle();
	}

	void OnClickSettingBtn(GameObject obj) {
		var value = obj.GetComponent<SettingToggleValue>();
		// A toggle's change counts only when it turns on: NGUI reports every toggle at its Start, and a
		// group's other toggle when one is turned on.
		if(value != null && (UIToggle.current == null || UIToggle.current.value)) {
			var opt = Singleton<OptionManager>.Instance;
			opt.SetValue(value.m_group, value.m_value);
			// Saved and applied on every change, so one toggle takes effect at once.
			opt.SaveData();
			opt.ApplyAll();
		}
	}

	void OnClickAllOn() {
		AllToggle(true);
	}
	void OnClickAllOff() {
		AllToggle(false);
	}

	void AllToggle(bool isOn) {
		// Toggles tagged 1 are the "on" choice and 0 the "off" choice in each group.
		int search = isOn ? 1 : 0;
		var vals = GetComponentsInChildren<SettingToggleValue>(true);
		foreach(var v in vals) {
			// Setting the matching toggle true fires its onChange, which saves the option through
			// OnClickSettingBtn.
			if(v.m_value.Equals(search))
				v.GetComponent<UIToggle>().Set(true);
		}
	}
}
