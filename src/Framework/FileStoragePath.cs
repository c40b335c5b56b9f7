using System;
using System.IO;

namespace BrariVan.Core.FileStorage
{
	/// <summary>
	/// Where stored files lie: under a storage root, one folder a repository and in it one folder
	/// an owner. The root is the setting BRARIVAN_FILE_STORAGE_ROOT (an environment variable),
	/// else the folder FileStorage beside the program.
	/// </summary>
	public static class FileStoragePath
	{
		public const string StorageRootSetting = "BRARIVAN_FILE_STORAGE_ROOT";

		/// <summary>
		/// The file URI of a stored file.
		/// </summary>
		public static string GetUri(string repository, int ownerId, string name)
		{
			string root = Environment.GetEnvironmentVariable(StorageRootSetting);
			if (string.IsNullOrEmpty(root))
				root = Path.Combine(AppContext.BaseDirectory, "FileStorage");
			return new Uri(Path.Combine(Path.GetFullPath(root), repository, ownerId.ToString(), name)).AbsoluteUri;
		}
	}
}
