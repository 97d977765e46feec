// Stand-in for the standard assets' camera image effects: they hold the fields the scripts animate
// (nothing is drawn).
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class Bloom : MonoBehaviour
	{
		public float bloomIntensity = 0.5f;
	}

	public class ScreenOverlay : MonoBehaviour
	{
		public float intensity = 1f;
	}

	public class VignetteAndChromaticAberration : MonoBehaviour
	{
		public float blur;
	}
}
