// Stand-in for Stan's Assets' AndroidNativeUtility (the device's settings pages): there is no device
// here, so opening a settings page only logs it.
public static class AndroidNativeUtility
{
	public static void OpenSettingsPage(string action)
	{
		UnityEngine.Debug.Log("AndroidNativeUtility.OpenSettingsPage " + action);
	}
}
