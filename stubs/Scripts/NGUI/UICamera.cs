// Stands in for NGUI's UICamera, the event source. Nothing is rendered or ray-cast: the host names the
// tapped object and Tap sends it what NGUI sends on a touch (OnPress true, OnPress false, OnClick); a held
// touch is Press, then Release once the host has run the frames it is held for.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	// Objects that are inactive, or whose collider is disabled, take no touch, as with NGUI's ray-cast.
	public static bool Tap(GameObject go)
	{
		if (!Press(go)) return false;
		Release(go);
		return true;
	}

	public static bool Press(GameObject go)
	{
		if (go == null || !go.activeInHierarchy) return false;
		Collider col = go.GetComponent<Collider>();
		if (col != null && !col.enabled) return false;
		Notify(go, "OnPress", true);
		return true;
	}

	public static void Release(GameObject go)
	{
		Notify(go, "OnPress", false);
		Notify(go, "OnClick", null);
	}

	static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null && go.activeInHierarchy) go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}
}
