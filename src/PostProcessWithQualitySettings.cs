/*
 * At quality levels 0 and 1, turns off the Bloom and vignette effects on this camera object if
 * they are present.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class PostProcessWithQualitySettings : MonoBehaviour 
{
	void Start () {
	    if(QualitySettings.GetQualityLevel() < 2)
	    {
	        if(GetComponent<Bloom>()!=null)
	                GetComponent<Bloom>().enabled = false;
	        if(GetComponent<VignetteAndChromaticAberration>() != null)
	                GetComponent<VignetteAndChromaticAberration>().enabled = false;
	    }
	}
}
