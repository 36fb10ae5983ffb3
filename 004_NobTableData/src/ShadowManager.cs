using UnityEngine;

/// <summary>
/// Puts the shadow on a character model.
/// </summary>
public class ShadowManager : Singleton<ShadowManager>
{
	/// <summary>
	/// A forced shadow shows at every graphic quality.
	/// </summary>
	public CharacterShadow AttachChildShadow(Transform target, float charRadius, bool isForced = false)
	{
		CharacterShadow shadow = target.GetComponent<CharacterShadow>();
		if (null == shadow)
		{
			shadow = target.gameObject.AddComponent<CharacterShadow>();
		}

		shadow.SetChildShadow(charRadius, isForced);
		return shadow;
	}
}
