// Stand-in for the Steamworks.NET SteamManager script: Initialized is true once SteamAPI.Init ran.
using UnityEngine;

public class SteamManager : MonoBehaviour
{
	public static bool Initialized { get { return Steamworks.SteamAPI.initialized; } }
}
