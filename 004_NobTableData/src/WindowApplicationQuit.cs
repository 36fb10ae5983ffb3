using UnityEngine;

/// <summary>
/// The "quit the game?" window of the back key. It is made on the first OpenWindow of a scene
/// and ends with the scene.
/// </summary>
public class WindowApplicationQuit : Singleton<WindowApplicationQuit>
{
	public GameObject m_ApplicationQuit;

	public void OpenWindow()
	{
		if (m_ApplicationQuit == null)
		{
			m_ApplicationQuit = ResourcesLoader.InstantiateAndReAssignShader("UI/Common/UI_Root(ApplicationQuit)");
			m_ApplicationQuit.name = "UI_Root(ApplicationQuit)";
			Transform tr = m_ApplicationQuit.transform;
			tr.FindChild("Camera/Window/BtnOk").GetComponent<NoblessButton>().setMethod(gameObject, "ApplicationQuit");
			tr.FindChild("Camera/Window/BtnCancel").GetComponent<NoblessButton>().setMethod(gameObject, "ApplicationCancel");
		}

		m_ApplicationQuit.SetActive(true);
	}

	public void ApplicationCancel()
	{
		m_ApplicationQuit.SetActive(false);
	}

	public void ApplicationQuit()
	{
		WorldData.ExitGame();
	}
}
