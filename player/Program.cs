// The engine host's part of the game, as Unity's player does it: the scene table, the first scene,
// the frames, and typed input (show, tap PATH, type PATH TEXT, wait SECONDS, quit) one a line;
// or, given make-patch [DIR], the editor's call that writes the patch files.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

static class Program
{
	const float FrameTime = 1f / 30f;

	static void Main(string[] args)
	{
		// make-patch [DIR]: the editor's patch step over DIR/AssetBundles/Android, with the build's manifest.
		if (args.Length > 0 && args[0] == "make-patch")
		{
			Directory.SetCurrentDirectory(args.Length > 1 ? args[1] : "004_NobTableData");
			AssetBundle bundle = AssetBundle.LoadFromFile(AssetBundles.UtilityExt.GetBundleRootPath(RuntimePlatform.Android) + "/Android");
			new BH_PatchMaker().Make(RuntimePlatform.Android, bundle.LoadAsset("AssetBundleManifest", typeof(AssetBundleManifest)) as AssetBundleManifest);
			return;
		}

		EngineHost.PersistentDataPath = Path.GetFullPath(args.Length > 0 ? args[0] : "player-data");
		Directory.CreateDirectory(EngineHost.PersistentDataPath);

		// A scene holds its root component; dungeon scenes and EmptyLoading are empty:
		// WorldData builds their manager when they are loaded.
		EngineHost.RegisterScene("Intro", () => new GameObject("Intro").AddComponent<IntroManager>());
		EngineHost.RegisterScene("Patch", () => new GameObject("Patch").AddComponent<WindowPatcher>());
		EngineHost.RegisterScene("Login", () => new GameObject("Login").AddComponent<LoginManager>());
		EngineHost.RegisterScene("Lobby", () => new GameObject("Lobby").AddComponent<LobbyUIManager>());
		EngineHost.DefaultScene = name => { };

		EngineHost.LoadScene("Intro");
		EngineHost.Run(FrameTime);

		string line;
		while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			switch (words[0])
			{
			case "show": Show(); break;
			case "tap": Tap(Find(words)); break;
			case "type": Type(Find(words), words.Length > 2 ? words[2] : ""); break;
			case "wait": EngineHost.Run(float.Parse(words.Length > 1 ? words[1] : "1", System.Globalization.CultureInfo.InvariantCulture), FrameTime); break;
			case "quit": return;
			default: Console.WriteLine("commands: show | tap PATH | type PATH TEXT | wait SECONDS | quit"); break;
			}
			Console.Out.Flush();
		}
	}

	static string PathOf(Transform t) { return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name; }

	static GameObject Find(string[] words)
	{
		string path = words.Length > 1 ? words[1] : "";
		GameObject go = EngineHost.AllGameObjects().FirstOrDefault(g => g.activeInHierarchy && PathOf(g.transform) == path);
		if (go == null)
			Console.WriteLine("no active object " + path);
		return go;
	}

	static void Show()
	{
		foreach (GameObject go in EngineHost.AllGameObjects().Where(g => g.activeInHierarchy).OrderBy(g => PathOf(g.transform), StringComparer.Ordinal))
		{
			string text = go.GetComponents<Component>().Select(Describe).FirstOrDefault(d => d != null);
			if (text != null)
				Console.WriteLine(PathOf(go.transform) + "\t" + text);
		}
	}

	static string Describe(Component c)
	{
		if (c is UILabel label) return "label: " + label.text;
		if (c is UIInput input) return "input: " + input.value;
		if (c is UISprite sprite) return "sprite: " + sprite.spriteName;
		if (c is UIButton || c is UIToggle || c is UIButtonMessage) return "button";
		return null;
	}

	static void Tap(GameObject go)
	{
		if (go == null)
			return;
		UICamera.Tap(go);
		EngineHost.Run(FrameTime);
	}

	static void Type(GameObject go, string text)
	{
		UIInput input = go != null ? go.GetComponent<UIInput>() : null;
		if (input == null)
			return;
		input.value = text;
		input.Submit();
		EngineHost.Run(FrameTime);
	}
}
