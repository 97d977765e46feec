/*
 * Raises a material's _Glow toward 0.75 while AnimateOn is in effect and lowers it to 0 after
 * AnimateOff, meanwhile swinging _PerturbAmplitude on a slow cosine; when GLOBALS.MOBILE is set
 * the object destroys itself.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class AnimateGlow : MonoBehaviour {

	float currentGlow = 0f;
	float sinTimer = 0f;
	Material shader;
	bool animOn = false;

	void Start () {

		if(GLOBALS.MOBILE)
		{
			Destroy(gameObject);
			return;
		}

		shader = GetComponent<Renderer>().material;
		shader.SetFloat("_Glow",currentGlow);

		
	}
	
	void Update () {
		if(animOn)
		{
			if(currentGlow < 0.75f)
			{
				currentGlow += Time.deltaTime;
				shader.SetFloat("_Glow",currentGlow);
			}
			// At a tenth of real time, one full cosine cycle takes about 63 seconds.
			sinTimer += Time.deltaTime/10f;
			shader.SetFloat("_PerturbAmplitude",Mathf.Cos(sinTimer));
		}else
		{
			if( currentGlow > 0f)
			{
				currentGlow = Mathf.Max(0f,currentGlow - Time.deltaTime);
				shader.SetFloat("_Glow",currentGlow);
			}
		}
	}

	public void AnimateOn()
	{animOn = true;}
	public void AnimateOff()
	{animOn = false;}
}
