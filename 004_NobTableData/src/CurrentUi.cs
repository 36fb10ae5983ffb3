using UnityEngine;

/// <summary>
/// The current scene's UI root and camera, and what the lobby should show when it is entered
/// next.
/// </summary>
public class CurrentUi
{
	/// <summary>
	/// Window the lobby opens on its next entry (set by dungeons before they go back).
	/// </summary>
	public NobDefine.LOBBY_RESERVATION_UI_TYPE reservationType;
	public bool showReview;
	public bool showTutorialQuestButton;

	GameObject m_uiRoot;

	public void Init()
	{
		reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE;
		showReview = false;
		showTutorialQuestButton = false;
		m_uiRoot = null;
	}

	/// <summary>
	/// The scene's "UI Root"; looked up again after a scene change.
	/// </summary>
	public GameObject UIRoot
	{
		get
		{
			if (m_uiRoot == null)
			{
				m_uiRoot = GameObject.Find("UI Root");
			}

			return m_uiRoot;
		}
	}

	public Camera UICamera
	{
		get { return UIRoot.transform.FindChild("Camera").GetComponent<Camera>(); }
	}
}
