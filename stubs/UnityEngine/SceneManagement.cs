// Stand-in for UnityEngine.SceneManagement: scenes come from the table the host registers (EngineHost).
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get { return EngineHost.sceneNames.IndexOf(name); } }
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() { return new Scene { name = EngineHost.currentScene }; }
		// As in Unity, the scene switches at the end of the frame.
		public static void LoadScene(string sceneName) { EngineHost.pendingScene = sceneName; EngineHost.pendingOp = null; }
		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			EngineHost.pendingScene = sceneName;
			return EngineHost.pendingOp = new AsyncOperation();
		}
	}
}
