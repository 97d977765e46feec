/*
 * Drives the Bloom on this object back and forth between 0 and MaxValue without end: StartAnimate
 * tweens up, its completion calls Return to tween down, and Return's completion calls StartAnimate
 * again.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class AnimateBloom : MonoBehaviour {

	Bloom bloom;
	public float currentValue;
	public float MaxValue = 10.0f;
	public float loopTime = 2f;

	void Start () {

		bloom = GetComponent<Bloom>();

		StartAnimate ();

	}
	
	public void StartAnimate()
	{
		iTween.ValueTo(gameObject,iTween.Hash("from",0f,"to",MaxValue,"time",loopTime,"onupdate","UpdateOverlay","oncomplete","Return"));
	}

	void Return() {
		iTween.ValueTo(gameObject,iTween.Hash("from",MaxValue,"to",0f,"time",loopTime,"onupdate","UpdateOverlay","oncomplete","StartAnimate"));
	}
	
	void UpdateOverlay(float value)
	{	
		bloom.bloomIntensity = currentValue = value;
	}
}
