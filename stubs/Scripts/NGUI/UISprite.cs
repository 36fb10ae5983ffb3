// Stands in for NGUI's UISprite: keeps the atlas and the sprite name.
public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;
}
