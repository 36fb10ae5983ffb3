/*
 * Base for the settings tabs; Init does nothing until a subclass overrides it. AddToggleEvent
 * binds one named handler to every UIToggle under a transform, inactive ones included. InitToggle
 * switches each toggle on only when its SettingToggleValue matches the group's stored option.
 */
using UnityEngine;

public class SettingTabBase : MonoBehaviour {
	public virtual void Init() {}

	protected void AddToggleEvent(Transform tr, string functionName) {
		var toggles = tr.GetComponentsInChildren<UIToggle>(true);
		foreach(UIToggle toggle in toggles) {
			EventDelegate evt = new EventDelegate(this, functionName);
			// parameters[0] exists only if the named method takes one parameter; that slot
			// receives the toggle's GameObject.
			evt.parameters[0].value = toggle.gameObject;
			EventDelegate.Add(toggle.onChange, evt);
		}
	}

	protected void InitToggle() {
		var vals = GetComponentsInChildren<SettingToggleValue>(true);
		foreach(SettingToggleValue v in vals) {
			int val = Singleton<OptionManager>.Instance.GetValue<int>(v.m_group);
			var tg = v.GetComponent<UIToggle>();
			tg.Set(v.m_value.Equals(val));
		}
	}
}
