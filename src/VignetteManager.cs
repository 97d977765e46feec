/*
 * Sets the vignette's blur from the frost value; the static UPDATE_VIGN does nothing if no
 * VignetteManager exists.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class VignetteManager : MonoBehaviour 
{
    private VignetteAndChromaticAberration vignette;
	void Awake () 
    {
        vignette = GetComponent<VignetteAndChromaticAberration>();
	}

    public void UpdateVignette(int frost)
    { 
        // Frost above 4 gives no blur; otherwise (8 - frost) * 0.05, so 4 gives 0.2 and 0 gives
        // 0.4.
        vignette.blur =(frost >4)?0:(8-frost)*0.05f;
    }

    public static void UPDATE_VIGN(int frost)
    {
        if(FindObjectOfType<VignetteManager>() == null)
        {
            return;
        }
        FindObjectOfType<VignetteManager>().UpdateVignette(frost);
    }
}
