using UnityEngine;

/// <summary>
/// The layer that blocks touches while the client waits (for a reply, an effect...), with a
/// spinning icon when asked, kept above every scene. Its atlas is the common one that screens
/// shown before any other atlas is loaded borrow.
/// </summary>
public class IndicatorManager : Singleton<IndicatorManager>
{
	public UIAtlas m_atlas;

	GameObject m_indicator;
	GameObject m_icon;
	GameObject m_transparent;

	public override void Init()
	{
		base.Init();

		Transform root = ResourcesLoader.InstantiateAndReAssignShader("UI/Common/UI_Root(Indicator)").transform;
		root.name = "UI_Root(Indicator)";
		root.parent = transform;

		m_indicator = root.FindChild("Camera/Indicator").gameObject;
		m_icon = root.FindChild("Camera/Indicator/Icon").gameObject;
		m_transparent = root.FindChild("Camera/Transparent").gameObject;
		m_atlas = m_icon.GetComponent<UISprite>().atlas;

		show(false, false);
		SetActiveTransparent(false);
		root.gameObject.SetActive(true);
	}

	public void show(bool isShow, bool isShowIcon = false)
	{
		m_indicator.SetActive(isShow);
		m_icon.SetActive(isShow && isShowIcon);
	}

	/// <summary>
	/// Blocks touches with nothing drawn, apart from show.
	/// </summary>
	public void SetActiveTransparent(bool isActive)
	{
		m_transparent.SetActive(isActive);
	}
}
