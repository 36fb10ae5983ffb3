/**
 * system setting
 */
using UnityEngine;

/// <summary>
/// System tab: toggles write straight to OptionManager, saved and applied on each change.
/// </summary>
public class SettingTabSystem : SettingTabBase {
	public override void Init() {
		AddToggleEvent(transform, "OnClickSettingBtn");
		InitToggle();
	}

	//options check box event callback
	public void OnClickSettingBtn(GameObject obj) {
		var value = obj.GetComponent<SettingToggleValue>();
		// A toggle's change counts only when it turns on: NGUI reports every toggle at its Start, and a
		// group's other toggle when one is turned on.
		if(value != null && (UIToggle.current == null || UIToggle.current.value)) {
			var opt = Singleton<OptionManager>.Instance;
			opt.SetValue(value.m_group, value.m_value);
			opt.SaveData();
			opt.ApplyAll();
		}
	}
}
