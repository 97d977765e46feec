/*
 * Keeps the music and SFX volumes as static values saved in PlayerPrefs, and plays clips from
 * Resources/Sounds. Awake restores saved volumes and applies the music volume to the Main Camera's
 * AudioSource. The change methods clamp each volume to 0–2 and save it. SPlaySound finds the
 * scene's SoundManager and plays either on its own source or, with random pitch, on a temporary
 * object.
 */
using UnityEngine;

/// <summary>
/// manage sound, including volume levels
/// </summary>
public class SoundManager : MonoBehaviour {
    public static float MusicVolume = 0.9f;
    public static float SFXVolume = 0.9f;

    public static void UpdateMusicVolume()
    {
        // Needs an object named Main Camera. The null check covers only a missing AudioSource.
        AudioSource musicSource = GameObject.Find("Main Camera").GetComponent<AudioSource>();
        if (musicSource == null) return;
        musicSource.volume = MusicVolume;
    }

    public static void ChangeMusicVolume(float change)
    {
        MusicVolume = MusicVolume + change;
        MusicVolume = Mathf.Clamp(MusicVolume, 0f, 2f);
        // The flag tells a saved 0 apart from a key that was never set, since GetFloat on a
        // missing key also gives 0.
        PlayerPrefs.SetInt("USER_CHANGED_MUSIC_VOLUME", 1);
        PlayerPrefs.SetFloat("USER_MUSIC_VOLUME", MusicVolume);

        UpdateMusicVolume();
    }

    public static void ChangeSFXVolume(float change)
    {
        SFXVolume = SFXVolume + change;
        SFXVolume = Mathf.Clamp(SFXVolume, 0f, 2f);
        // The click plays at the new level, which lets the player hear the change.
        SPlaySound("clic");
        PlayerPrefs.SetInt("USER_CHANGED_SFX_VOLUME", 1);
        PlayerPrefs.SetFloat("USER_SFX_VOLUME", SFXVolume);
    }

    void Awake()
    {
        if (PlayerPrefs.GetInt("USER_CHANGED_MUSIC_VOLUME") == 1)
        {
            MusicVolume = PlayerPrefs.GetFloat("USER_MUSIC_VOLUME");
        }
        if (PlayerPrefs.GetInt("USER_CHANGED_SFX_VOLUME") == 1)
        {
            SFXVolume = PlayerPrefs.GetFloat("USER_SFX_VOLUME");
        }

        UpdateMusicVolume();
    }

    public void PlaySound(string id, float volume=1f, float pitch=1f)
    {
        AudioSource asource = GetComponent<AudioSource>();
        // The final volume is SFXVolume times the per-call volume, for example 0.9 × 0.5 = 0.45.
        asource.PlayOneShot((AudioClip)Resources.Load("Sounds/" + id), SFXVolume * volume);
    }

    public void PlaySoundOnTempGO(string id, float volume, float pitch)
    {

        GameObject go = new GameObject();
        go.transform.position = Vector3.zero;
        AudioSource asource = go.AddComponent<AudioSource>();
        asource.pitch = pitch;
        AudioClip clip = (AudioClip)Resources.Load("Sounds/" + id);
        asource.PlayOneShot(clip, SFXVolume * volume);
        // Playback at pitch p lasts length/p, so a 1.2 s clip at pitch 0.6 keeps the object for 2
        // s.
        Destroy(go, clip.length / pitch);
    }

    public static void SPlaySound(string id, float volume = 1f, bool randomizePitch=false)
    {
        if (randomizePitch) 
        FindObjectOfType<SoundManager>().PlaySoundOnTempGO(id, volume, 0.6f + UnityEngine.Random.value * 0.5f);
        else FindObjectOfType<SoundManager>().PlaySound(id, volume, 1f);
    }
}
