// Stands in for NGUI's UICamera, the event source. Nothing is rendered or ray-cast: the host names the
// tapped object and Tap sends it what NGUI sends on a touch (OnPress true, OnPress false, OnClick).
using UnityEngine;

public class UICamera : MonoBehaviour
{
	// Objects that are inactive, or whose collider is disabled, take no touch, as with NGUI's ray-cast.
	public static bool Tap(GameObject go)
	{
		if (go == null || !go.activeInHierarchy) return false;
		Collider col = go.GetComponent<Collider>();
		if (col != null && !col.enabled) return false;
		Notify(go, "OnPress", true);
		Notify(go, "OnPress", false);
		Notify(go, "OnClick", null);
		return true;
	}

	static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null && go.activeInHierarchy) go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}
}
