/// <summary>
/// Contract for setting and reading text; AndroidBoard implements it.
/// </summary>
internal interface IBoard
{
	void SetText (string str);

	string GetText ();
}
