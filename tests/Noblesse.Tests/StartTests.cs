/*
 * Plays the game's start through GameRun.Play, each time in a fresh data directory, and checks the
 * printed output and the files left behind. A test may first seed that directory with a server
 * state file or with a patched copy of the built bundles. It then passes a script of wait, tap and
 * show steps and looks for labels and scene paths in the returned text.
 */
using System.IO;
using System.Linq;
using AssetBundles;
using Noblesse.Tests;
using UnityEngine;
using Xunit;

// Jobs 1-4: the start of the game, from the logos through the version check and the patch to the login
// scene, and the editor's call that makes the patch files.
public class StartTests
{
	/// <summary>
	/// The Android folder under this root is what PatchedCopy copies and what the downloaded table
	/// bin must match.
	/// </summary>
	static readonly string Bundles = Path.Combine(GameRun.Root, "004_NobTableData", "AssetBundles");

	[Fact]
	public void LogosFadeInTurnThenPatchLoads()
	{
		string output = GameRun.Play(GameRun.NewDataDir(), null, "wait 6", "show");

		// Each logo reports after its fade-in and hold; the patch scene comes after both.
		int first = output.IndexOf("adbrix_Intro"), second = output.IndexOf("adbrix_Intro", first + 1);
		// The second search starts after the first hit, so the logo name must appear twice; 0 <=
		// first also fails when it is missing (-1).
		Assert.True(0 <= first && first < second && second < output.IndexOf("adbrix_PatchInto"), output);
		Assert.Contains("Patch/LabelProgress", output);
	}

	[Fact]
	public void NewerClientOnServerAsksForUpdate()
	{
		string dir = GameRun.NewDataDir();
		// Only this test writes a server state; the others pass null for it.
		File.WriteAllText(Path.Combine(dir, "server-state.json"), "{ \"versions\": { \"aos\": 1, \"ios\": 1, \"one\": 1 } }");
		string output = GameRun.Play(dir, "server-state.json", "wait 8", "show");

		Assert.Contains("Popup/Title\tlabel: INFO", output);
		Assert.Contains("(client)", output);
		Assert.DoesNotContain("Date_Finish", output);
	}

	[Fact]
	public void PatchDownloadsBundlesPlaysIntrosThenLogin()
	{
		string dir = GameRun.NewDataDir();
		string output = GameRun.Play(dir, null, "wait 8", "tap NativeManager/UI_Root(NativePopup)/Camera/Popup/Button1", "wait 3", "show");

		Assert.Contains("MediaPlayerCtrl: playing Intro3.mp4", output);
		Assert.Contains("Login/SdkLoginPanel", output);
		// The patched bin must match the built one byte for byte.
		Assert.Equal(File.ReadAllBytes(Path.Combine(Bundles, "Android", "table", "bin")), File.ReadAllBytes(Path.Combine(dir, "Packages", "table", "bin")));
	}

	[Fact]
	public void TruncatedBundleAsksForRetryInsteadOfLogin()
	{
		string dir = GameRun.NewDataDir();
		PatchedCopy(dir);
		string bin = Path.Combine(dir, "AssetBundles", "Android", "table", "bin");
		// The patch files were made from the full file before this cut, so they still describe it.
		// A file of 1000 bytes or fewer would stay unchanged.
		File.WriteAllBytes(bin, File.ReadAllBytes(bin).Take(1000).ToArray());
		string output = GameRun.Play(dir, null, "wait 8", "tap NativeManager/UI_Root(NativePopup)/Camera/Popup/Button1", "wait 3", "show");

		Assert.Contains("Popup/Title\tlabel: Error", output);
		Assert.DoesNotContain("Login/SdkLoginPanel", output);
	}

	[Fact]
	public void MissingPatchListStopsAtTheErrorPopup()
	{
		string dir = GameRun.NewDataDir();
		// PatchedCopy returns the folder that holds the patch files.
		File.Delete(Path.Combine(PatchedCopy(dir), "PatchList.bhd"));
		string output = GameRun.Play(dir, null, "wait 8", "show");

		Assert.Contains("Popup/Title\tlabel: ERROR", output);
		Assert.DoesNotContain("Login/SdkLoginPanel", output);
	}

	// A copy of the built bundles in DIR/AssetBundles with their patch files, which the test's CDN serves.
	static string PatchedCopy(string dir)
	{
		foreach (string file in Directory.GetFiles(Path.Combine(Bundles, "Android"), "*", SearchOption.AllDirectories))
		{
			// The relative path keeps the subfolders, so Android/table/bin lands where the
			// truncation test looks for it.
			string to = Path.Combine(dir, "AssetBundles", "Android", Path.GetRelativePath(Path.Combine(Bundles, "Android"), file));
			Directory.CreateDirectory(Path.GetDirectoryName(to));
			File.Copy(file, to, true);
		}
		return GameRun.MakePatch(dir);
	}

	[Fact]
	public void PatchMakerListsTheBuiltBundles()
	{
		string dir = GameRun.NewDataDir();
		string info = PatchedCopy(dir);

		// Each line is decrypted, and the text before its first '#' is the bundle name.
		string[] names = File.ReadAllLines(Path.Combine(info, "PatchList.bhd")).Select(l => SecurityManager.Decrypt(AssetBundleDefine.key, l).Split('#')[0]).ToArray();
		// Array equality also checks the order of the names.
		Assert.Equal(new[] { "table/bin", "MovieAsset/Intro4.mp4", "Android.manifest", "Android" }, names);
		// The plain date line must equal the decrypted first line of the .bhd copy.
		Assert.Equal(File.ReadAllLines(Path.Combine(info, "PatchDate.txt"))[0], SecurityManager.Decrypt(AssetBundleDefine.key, File.ReadAllLines(Path.Combine(info, "PatchDate.bhd"))[0]));
	}
}
