// Stands in for NGUI's NGUIText measuring: the settings a label loads, and an estimated printed size
// (half an em for ASCII, a full em for other characters, markup left out, lines split at line breaks).
using System.Text.RegularExpressions;
using UnityEngine;

public static class NGUIText
{
	public static int fontSize = 16;
	public static int spacingY;

	static readonly Regex s_markup = new Regex(@"\[([0-9a-fA-F]{6}|-|/?[bisuc]|/?sub|/?sup|/?url[^\]]*)\]");

	public static Vector2 CalculatePrintedSize(string text)
	{
		if (string.IsNullOrEmpty(text)) return Vector2.zero;
		string[] lines = s_markup.Replace(text, "").Split('\n');
		float maxWidth = 0f;
		foreach (string line in lines)
		{
			float w = 0f;
			foreach (char c in line) w += c < 128 ? fontSize * 0.5f : fontSize;
			maxWidth = Mathf.Max(maxWidth, w);
		}
		return new Vector2(maxWidth, lines.Length * fontSize + (lines.Length - 1) * spacingY);
	}
}
