/*
 * Forwards text set and get calls to static Java methods setText and getText through
 * AndroidJavaClass, logging each value set.
 */
using UnityEngine;

internal class AndroidBoard : IBoard
{
	private AndroidJavaClass cb =
		new AndroidJavaClass ("jp.ne.donuts.uniclipboard.Clipboard");

	public AndroidBoard ()
	{
	}

	public void SetText (string str)
	{
		Debug.Log ("Set Text At AndroidBoard: " + str);
		cb.CallStatic ("setText", str);
	}

	public string GetText ()
	{
		return cb.CallStatic<string> ("getText");
	}
}
