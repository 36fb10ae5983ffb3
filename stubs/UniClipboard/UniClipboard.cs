// Stand-in for the UniClipboard plugin's UniClipboard (the device clipboard): it keeps the copied text.
public class UniClipboard
{
	static string s_text = string.Empty;

	public static void SetText(string str) { s_text = str; }
	public static string GetText() { return s_text; }
}
