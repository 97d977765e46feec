/*
 * On click, raises or lowers the music or SFX volume by 0.1, chosen by the two flags.
 */
using UnityEngine;

public class AdjustVolumeButton : MonoBehaviour {

    public bool IsMusic =true;
    public bool Increase = true;

    void OnMouseDown()
    {
        if (IsMusic)
            SoundManager.ChangeMusicVolume(Increase ? 0.1f : - 0.1f);
        else SoundManager.ChangeSFXVolume(Increase ? 0.1f : -0.1f);
    }
}
