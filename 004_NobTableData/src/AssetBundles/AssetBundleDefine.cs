/// <summary>
/// Patch download states and the key of the patch lists.
/// </summary>
public class AssetBundleDefine
{
	/// <summary>
	/// DES key and IV of PatchDate.bhd and PatchList.bhd, taken as UTF-8 bytes, so it must be 8
	/// bytes long. BH_PatchMaker writes and BH_PatchDownloader reads with this one key.
	/// </summary>
	public const string key = "BH_Patch";

	public enum DOWN_STATE
	{
		None,
		Date_Download,
		Date_Compare,
		Date_Finish,
		Patch_Download,
		Patch_Compare,
		Patch_Finish,
		Asset_Download,
		Asset_Finish,
		AllFinish,
	}
}
