/*
 * Runs the Steam features: achievements and syncing two unlock values with Steam Cloud. Everything
 * is gated on GLOBALS.IS_STEAM or SteamManager.Initialized. Awake either removes this component or
 * starts the Steam API. Unlocks are stored as 4-byte cloud files. On retrieval, the larger of the
 * cloud and PlayerPrefs values is kept.
 */
using UnityEngine;
using Steamworks;
/// <summary>
/// For all non ingame steam feature (acheivement)
/// </summary>
public class SteamHandler : MonoBehaviour {

    void Awake()
    {
        if (!GLOBALS.IS_STEAM)
            Destroy(this);
        else SteamAPI.Init();
    }

    public static void GetAchievement(string ID)
    {
        if (!GLOBALS.IS_STEAM) return;
        if (!SteamManager.Initialized)
            return;
        // SetAchievement marks the achievement, and StoreStats sends the stats to Steam.
        SteamUserStats.SetAchievement(ID);
        SteamUserStats.StoreStats();
    }

    public static void SetEndlessPlace(int places)
    {
        if (!GLOBALS.IS_STEAM) return;
        // 40 or more places earns ENDLESS40. Lower counts do nothing.
        if (places >= 40) GetAchievement("ENDLESS40");
    }

    public static void SaveUnlockToCloud(int unlock, int modeunlock)
    {
        // Checks only Steam initialization, not GLOBALS.IS_STEAM.
        if (!SteamManager.Initialized)
            return;
        if (!SteamRemoteStorage.IsCloudEnabledForAccount()) return;
        // Each int is written as BitConverter's 4 bytes in the machine's byte order. ToInt32 in
        // RetrieveUnlockFromCloud reads them back the same way.
        byte[] bytes = System.BitConverter.GetBytes(unlock);
        SteamRemoteStorage.FileWrite("F_UNLOCK", bytes, bytes.Length);
        bytes = System.BitConverter.GetBytes(modeunlock);
        SteamRemoteStorage.FileWrite("F_MODEUNLOCK", bytes, bytes.Length);
        SteamRemoteStorage.CommitPublishedFileUpdate(new PublishedFileUpdateHandle_t());
        Debug.Log("saved unlock to cloud");
    }

    public static void RetrieveUnlockFromCloud()
    {
        if (!SteamManager.Initialized)
        {
            Debug.Log("steam not init");
            return;
        }
        if (!SteamRemoteStorage.IsCloudEnabledForAccount())
        {
            Debug.Log("no cloud enabled");
            return;
        }
        if (!SteamRemoteStorage.FileExists("F_UNLOCK"))
        {
            Debug.Log("no file");
            return;
        }

        // GetBytes of an int literal gives a 4-byte buffer, which FileRead overwrites; a read that
        // fails leaves 0, which raises nothing.
        byte[] bytes = System.BitConverter.GetBytes(0);
        SteamRemoteStorage.FileRead("F_UNLOCK", bytes, bytes.Length);
        int unlock = System.BitConverter.ToInt32(bytes, 0);

        Debug.Log("retrieving unlock from cloud..." +unlock+":"+ PlayerPrefs.GetInt("UNLOCK"));
        // The larger value wins, so the cloud never lowers local progress. For example, cloud 3
        // and local 5 keeps 5.
        if (unlock > PlayerPrefs.GetInt("UNLOCK"))
        {
            PlayerPrefs.SetInt("UNLOCK",unlock);
            Debug.Log("written unlock to player prefs..." + unlock);
        }
        
        bytes = System.BitConverter.GetBytes(0);
        // F_MODEUNLOCK has no existence check of its own. It is read only after F_UNLOCK was
        // found.
        SteamRemoteStorage.FileRead("F_MODEUNLOCK", bytes, bytes.Length);
        int modeunlock = System.BitConverter.ToInt32(bytes, 0);
        if (modeunlock > PlayerPrefs.GetInt("MODE_UNLOCK"))
        {
            PlayerPrefs.SetInt("MODE_UNLOCK", modeunlock);
            Debug.Log("written mode unlock to player prefs..." + modeunlock);
        }
    }
	
	void Update () {
	
	}
}
