using System.Diagnostics;
using System.Text;
using System.Text.Json.Nodes;
using AssetBundles;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Noblesse.Tests;

/// <summary>
/// Runs the game as the README does: the server stand-ins, then the player from its first scene, fed a
/// script of typed commands. Returns what the player printed.
/// </summary>
public static class GameRun
{
	public static readonly string Root = FindRoot();

	static string FindRoot()
	{
		var dir = new DirectoryInfo(AppContext.BaseDirectory);
		while (!File.Exists(Path.Combine(dir.FullName, "Noblesse.csproj")))
			dir = dir.Parent;
		return dir.FullName;
	}

	static string Dll(string project, string name)
	{
		return Path.Combine(Root, project, "bin", "Debug", "net10.0", name + ".dll");
	}

	public static string NewDataDir()
	{
		string dir = Path.Combine(Path.GetTempPath(), "noblesse-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	// BH_PatchMaker over DIR/AssetBundles/Android with the build's manifest, as player's make-patch calls it.
	public static string MakePatch(string dir)
	{
		string old = Directory.GetCurrentDirectory();
		Directory.SetCurrentDirectory(dir);
		try
		{
			AssetBundle bundle = AssetBundle.LoadFromFile(UtilityExt.GetBundleRootPath(RuntimePlatform.Android) + "/Android");
			new BH_PatchMaker().Make(RuntimePlatform.Android, bundle.LoadAsset("AssetBundleManifest", typeof(AssetBundleManifest)) as AssetBundleManifest);
		}
		finally
		{
			Directory.SetCurrentDirectory(old);
		}
		return Path.Combine(dir, "AssetBundles", "Android", "PatchInfo");
	}

	static bool patched;

	static Process Start(string dll, string args, StringBuilder output)
	{
		var info = new ProcessStartInfo("dotnet", "exec \"" + dll + "\" " + args)
		{
			WorkingDirectory = Root,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false,
		};
		var process = Process.Start(info);
		DataReceivedEventHandler add = (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
		process.OutputDataReceived += add;
		process.ErrorDataReceived += add;
		process.BeginOutputReadLine();
		process.BeginErrorReadLine();
		return process;
	}

	/// <summary>
	/// Starts the server stand-ins (from a copy of <paramref name="stateFile"/> in <paramref name="dataDir"/>
	/// when given, a path under stubs/Servers), serving <paramref name="dataDir"/>/AssetBundles as the CDN when the
	/// test made one, and waits until they listen; disposing stops them.
	/// </summary>
	public static IDisposable Servers(string dataDir, string stateFile)
	{
		var serverOut = new StringBuilder();
		string args = "";
		if (stateFile != null)
		{
			string copy = Path.Combine(dataDir, "server-state.json");
			if (!File.Exists(copy))
				File.Copy(Path.Combine(Root, "stubs", "Servers", stateFile), copy);
			args = "--state \"" + copy + "\"";
		}
		if (Directory.Exists(Path.Combine(dataDir, "AssetBundles")))
			args += " --cdn \"" + Path.Combine(dataDir, "AssetBundles") + "\"";
		var server = Start(Dll("stubs/Servers", "Servers"), args, serverOut);
		for (int i = 0; i < 200 && !serverOut.ToString().Contains("servers on"); i++)
			Thread.Sleep(50);
		return new Stop(server);
	}

	sealed class Stop : IDisposable
	{
		readonly Process process;
		public Stop(Process process) { this.process = process; }
		public void Dispose() { process.Kill(true); process.WaitForExit(); process.Dispose(); }
	}

	/// <summary>
	/// Starts the servers, then the player with <paramref name="dataDir"/> as its persistent data, runs the
	/// script lines and quits.
	/// </summary>
	public static string Play(string dataDir, string stateFile, params string[] script)
	{
		if (!patched)
			MakePatch(Path.Combine(Root, "004_NobTableData"));
		patched = true;
		using (Servers(dataDir, stateFile))
		{
			var output = new StringBuilder();
			using var player = Start(Dll("player", "player"), "\"" + dataDir + "\"", output);
			foreach (string line in script)
				player.StandardInput.WriteLine(line);
			player.StandardInput.WriteLine("quit");
			if (!player.WaitForExit(180000))
				player.Kill(true);
			player.WaitForExit();
			return output.ToString();
		}
	}

	/// <summary>The script from the start to the login screen: the logos, the patch download prompt answered, the patch.</summary>
	public static readonly string[] ToLogin = { "wait 8", "tap NativeManager/UI_Root(NativePopup)/Camera/Popup/Button1", "wait 5" };

	/// <summary>
	/// Plays from the start into the lobby as the account of stubs/Servers/state-lobby.json (tutorial done),
	/// whose member the PmangPlus stand-in signs in, then runs <paramref name="moreScript"/> there; returns the
	/// player's output.
	/// </summary>
	public static string Lobby(params string[] moreScript)
	{
		return LobbyWith("{}", moreScript).output;
	}

	/// <summary>
	/// As <see cref="Lobby"/>, with the account's values of <paramref name="accountJson"/> put over the sample's
	/// (the test's own server state); returns the output and the account as the server keeps it after the run.
	/// </summary>
	public static (string output, JsonObject account) LobbyWith(string accountJson, params string[] script)
	{
		string dir = NewDataDir();
		JsonNode state = JsonNode.Parse(File.ReadAllText(Path.Combine(Root, "stubs", "Servers", "state-lobby.json")));
		foreach (var kv in JsonNode.Parse(accountJson).AsObject().ToList())
			state["accounts"][0][kv.Key] = kv.Value.DeepClone();
		File.WriteAllText(Path.Combine(dir, "server-state.json"), state.ToJsonString());
		SignInLobbyMember(dir);
		string output = Play(dir, "server-state.json", ToLogin.Concat(new[] { "tap Login/SdkLoginPanel/Button", "wait 8" }).Concat(script).ToArray());
		return (output, JsonNode.Parse(File.ReadAllText(Path.Combine(dir, "server-state.json")))["accounts"][0].AsObject());
	}

	/// <summary>The PmangPlus stand-in's state in <paramref name="dataDir"/>: the member of state-lobby.json's account (token 1000000001) signed in.</summary>
	public static void SignInLobbyMember(string dataDir)
	{
		File.WriteAllText(Path.Combine(dataDir, "PmangPlus.json"), "{ \"member\": \"1000000001\", \"guest\": \"1000000001\", \"reg.1000000001\": \"guest\" }");
	}
}
