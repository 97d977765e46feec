/*
 * Fades this audio, silent from Awake, over one second to the music volume scaled by frost level
 * (1 full, 2 half, 3 a fifth), else to silence.
 */
using UnityEngine;

public class SND_FrostNappe : MonoBehaviour
{
	AudioSource source;


	void Awake()
	{
		source = GetComponent<AudioSource> ();
		source.volume = 0;
	}

	public void UpdateVolume(int frost)
	{
		if ( frost == 1 )
			iTween.AudioTo ( gameObject , SoundManager.MusicVolume , 1f , 1f );
		else if ( frost == 2 )
			iTween.AudioTo ( gameObject, SoundManager.MusicVolume * 0.5f , 1f , 1f);
		else if ( frost == 3 )
			iTween.AudioTo ( gameObject, SoundManager.MusicVolume * 0.2f , 1f , 1f);
		else if (source.volume != 0 )
			iTween.AudioTo ( gameObject, 0f , 1f , 1f);
	}
}
