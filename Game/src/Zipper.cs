using System.IO;
using System.IO.Compression;

/// <summary>
/// Packs a world folder into one zip file for upload, and unpacks a downloaded one.
/// </summary>
public static class Zipper
{
	/// <summary>
	/// Replaces any earlier zip at zipPath; the folder's files are stored relative to it.
	/// </summary>
	public static void ZipFolder(string zipPath, string folder)
	{
		if (File.Exists(zipPath))
		{
			File.Delete(zipPath);
		}
		ZipFile.CreateFromDirectory(folder, zipPath);
	}

	public static void UnzipFolder(string zipPath, string folder)
	{
		ZipFile.ExtractToDirectory(zipPath, folder, true);
	}
}
