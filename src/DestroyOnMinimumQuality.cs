using UnityEngine;

public class DestroyOnMinimumQuality : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Quality level 0 is the lowest setting in the project's quality list.
		if(QualitySettings.GetQualityLevel() == 0)
		{
			Destroy(gameObject);
		}
	
	}
}
