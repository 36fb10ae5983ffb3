// Stands in for NGUI's UIDrawCall. Nothing is drawn here, so there are no draw calls to release.
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
	public int renderQueue = 3000;

	public static void ReleaseInactive() { }
}
