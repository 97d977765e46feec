/*
 * Shows the music or SFX volume as a rounded percentage each frame, for example 0.9 shows 90.
 */
using UnityEngine;

public class VolumeText : MonoBehaviour {
    TextMesh text;
    public bool IsMusic = true;

    void Start()
    {
        text = GetComponent<TextMesh>();
    }

    void Update()
    {
        text.text = IsMusic ? Mathf.RoundToInt(SoundManager.MusicVolume * 100).ToString() : Mathf.RoundToInt(SoundManager.SFXVolume * 100).ToString();
    }


}
