// Stands in for NGUI's RealTime: time that ignores the time scale.
using UnityEngine;

public static class RealTime
{
	public static float time { get { return Time.realtimeSinceStartup; } }
}
