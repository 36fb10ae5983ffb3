// The engine host's part of the game, as Unity's player does it: the scene table, the first scene,
// the frames, and typed input (show, tap PATH, press PATH SECONDS, type PATH TEXT, wait SECONDS, quit) one a line;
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
		// The login scene also holds the message box its manager shows (guest sign-in, withdrawal cancelled).
		EngineHost.RegisterScene("Login", () =>
		{
			GameObject.Find("UI Root/Camera/window(CommonBox)").GetComponent<CommonMsgBox>();
			new GameObject("Login").AddComponent<LoginManager>();
		});
		EngineHost.RegisterScene("Lobby", Lobby.Scene);
		// The build's Resources folders of textures and materials (missing art is a blank placeholder).
		EngineHost.AssetFolders["UITexture/"] = typeof(Texture2D);
		EngineHost.AssetFolders["Materials/"] = typeof(Material);
		// The scripts whose presence tells objects apart (a deck slot from a hero of the list, a left menu
		// page button, the daily package's lobby button): held only where the tables or the code put them.
		EngineHost.PlacedOnly.UnionWith(new[] { typeof(SetDeckPosition), typeof(LeftMenuButtonType), typeof(SpecialPackageLobbyButtonDaily) });
		Lobby.RegisterPrefabs();
		Battle.RegisterPrefabs();
		EngineHost.DefaultScene = name => { };

		EngineHost.LoadScene("Intro");
		EngineHost.Run(FrameTime);

		string line;
		while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			string rest = words.Length > 1 ? words[1] : "";
			switch (words[0])
			{
			case "show": Show(); break;
			case "tap": Tap(Find(rest)); break;
			case "press": Press(rest); break;
			case "type": GameObject field = Find(rest, true); Type(field, field != null ? rest.Substring(PathOf(field.transform).Length).Trim() : ""); break;
			case "wait": EngineHost.Run(float.Parse(words.Length > 1 ? rest : "1", System.Globalization.CultureInfo.InvariantCulture), FrameTime); break;
			case "quit": return;
			default: Console.WriteLine("commands: show | tap PATH | press PATH SECONDS | type PATH TEXT | wait SECONDS | quit"); break;
			}
			Console.Out.Flush();
		}
	}

	static string PathOf(Transform t) { return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name; }

	// Paths may hold spaces: tap's whole argument is the path; type's path is the longest active one that
	// its argument starts with (followed by a space or the end), the rest being the text. Where several
	// objects share a path (a list's rows), tap's PATH#N takes the N-th of them in show's order.
	static GameObject Find(string path, bool prefix = false)
	{
		int hash = path.LastIndexOf('#'), nth = 0;
		if (!prefix && hash > 0 && int.TryParse(path.Substring(hash + 1), out nth))
			path = path.Substring(0, hash);
		GameObject go = EngineHost.AllGameObjects().Where(g => g.activeInHierarchy).Select(g => (g, p: PathOf(g.transform)))
			.Where(x => x.p == path || prefix && path.StartsWith(x.p + " ")).OrderByDescending(x => x.p.Length).Skip(Math.Max(nth - 1, 0)).FirstOrDefault().g;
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
		if (c is UIButton || c is UIToggle || c is UIButtonMessage || c is NoblessButton) return "button";
		return null;
	}

	static void Tap(GameObject go)
	{
		if (go == null)
			return;
		UICamera.Tap(go);
		EngineHost.Run(FrameTime);
	}

	// A touch held for SECONDS (the argument's last word) on PATH, then let go.
	static void Press(string args)
	{
		int space = args.LastIndexOf(' ');
		GameObject go = space > 0 ? Find(args.Substring(0, space)) : null;
		if (go == null || !UICamera.Press(go))
			return;
		EngineHost.Run(float.Parse(args.Substring(space + 1), System.Globalization.CultureInfo.InvariantCulture), FrameTime);
		UICamera.Release(go);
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
