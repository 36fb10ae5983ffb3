// Stand-in for the UniClipboard plugin's UniClipboard script: it hands the text to the platform's
// board, the first commit's AndroidBoard (IBoard).
public class UniClipboard
{
	static IBoard s_board = new AndroidBoard();

	public static void SetText(string str) { s_board.SetText(str); }
	public static string GetText() { return s_board.GetText(); }
}
