// Stand-in for the Steamworks API. The store platform is a sign-in service and is not rebuilt: Init
// always succeeds, achievements and "cloud" files are kept in a local folder (Folder) and printed.
using System;
using System.IO;

namespace Steamworks
{
	public struct PublishedFileUpdateHandle_t { }
	public struct SteamAPICall_t { }

	public static class SteamAPI
	{
		/// <summary>The local folder standing in for the player's account.</summary>
		public static string Folder = "steam_cloud";
		internal static bool initialized;

		public static bool Init()
		{
			Directory.CreateDirectory(Folder);
			initialized = true;
			Console.WriteLine("[Steam stand-in] initialized, files in " + Path.GetFullPath(Folder));
			return true;
		}
	}

	public static class SteamUserStats
	{
		public static bool SetAchievement(string name)
		{
			File.AppendAllText(Path.Combine(SteamAPI.Folder, "achievements.txt"), name + "\n");
			Console.WriteLine("[Steam stand-in] achievement " + name);
			return true;
		}

		public static bool StoreStats() { return true; }
	}

	public static class SteamRemoteStorage
	{
		public static bool IsCloudEnabledForAccount() { return true; }
		public static bool FileExists(string file) { return File.Exists(Path.Combine(SteamAPI.Folder, file)); }

		public static bool FileWrite(string file, byte[] data, int cubData)
		{
			byte[] bytes = new byte[cubData];
			Array.Copy(data, bytes, cubData);
			File.WriteAllBytes(Path.Combine(SteamAPI.Folder, file), bytes);
			Console.WriteLine("[Steam stand-in] cloud file " + file + " written (" + cubData + " bytes)");
			return true;
		}

		public static int FileRead(string file, byte[] data, int cubDataToRead)
		{
			if (!FileExists(file)) return 0; // nothing read, the buffer untouched
			byte[] bytes = File.ReadAllBytes(Path.Combine(SteamAPI.Folder, file));
			int n = Math.Min(cubDataToRead, bytes.Length);
			Array.Copy(bytes, data, n);
			return n;
		}

		public static SteamAPICall_t CommitPublishedFileUpdate(PublishedFileUpdateHandle_t updateHandle) { return new SteamAPICall_t(); }
	}
}
