// Stand-in for Google Analytics' GoogleAnalyticsV3 (events and exceptions): hits are logged to the
// console, nothing is sent.
using UnityEngine;

public class GoogleAnalyticsV3
{
	public static readonly GoogleAnalyticsV3 instance = new GoogleAnalyticsV3();

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
		Debug.Log("GA event: " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + value);
	}

	public void LogException(string exceptionDescription, bool isFatal)
	{
		Debug.Log("GA exception: " + exceptionDescription + " fatal=" + isFatal);
	}
}
