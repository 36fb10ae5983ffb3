// Stands in for NGUI's UITexture: keeps the texture it shows.
using UnityEngine;

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;
}
