// Stands in for NGUI's UILabel: keeps its text and style; its printed size is NGUIText's estimate.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline, Outline8 }

	public string text = "";
	public int fontSize = 16;
	public int spacingX;
	public int spacingY;
	public Color gradientTop = Color.white;
	public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
	public Effect effectStyle = Effect.None;
	public Color effectColor = Color.black;

	public Vector2 printedSize
	{
		get
		{
			UpdateNGUIText();
			return NGUIText.CalculatePrintedSize(text);
		}
	}

	// Loads this label's settings into NGUIText for measuring.
	public void UpdateNGUIText()
	{
		NGUIText.fontSize = fontSize;
		NGUIText.spacingY = spacingY;
	}

	public void AssumeNaturalSize()
	{
		Vector2 size = printedSize;
		width = Mathf.RoundToInt(size.x);
		height = Mathf.RoundToInt(size.y);
	}
}
