/*
 * Flashes a ScreenOverlay each time StartAnimate is called: intensity rises from 0 to 1 in 0.2
 * seconds with a quintic ease-in, then Return brings it back to 0 over 0.5 seconds.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class AnimateOverlay : MonoBehaviour {

	ScreenOverlay overlay;

	void Start () {

		overlay = GetComponent<ScreenOverlay>();
	}
	
	public void StartAnimate()
	{
		iTween.ValueTo(gameObject,iTween.Hash("from",0f,"to",1f,"time",0.2f,"easetype",iTween.EaseType.easeInQuint,"onupdate","UpdateOverlay","oncomplete","Return"));
	}

	void Return() {
		iTween.ValueTo(gameObject,iTween.Hash("from",1f,"to",0f,"time",0.5f,"onupdate","UpdateOverlay"));
	}
	
	void UpdateOverlay(float value)
	{
		overlay.intensity = value;
	}
}
