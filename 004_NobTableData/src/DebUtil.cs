using System.IO;

/// <summary>
/// File path helpers of the patch downloader.
/// </summary>
public static class DebUtil
{
	/// <summary>
	/// path2 is always put under path1, even when it starts with a slash.
	/// </summary>
	public static string CombinePath(string path1, string path2)
	{
		return Util.CombineString(path1.TrimEnd('/', '\\'), "/", path2.TrimStart('/', '\\'));
	}

	/// <summary>
	/// Makes the folder that will hold the file, when it is missing.
	/// </summary>
	public static void CreateDirectoryFromFileName(string fileName)
	{
		string dir = Path.GetDirectoryName(fileName);
		if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
		{
			Directory.CreateDirectory(dir);
		}
	}
}
