using UnityEngine;

/// <summary>
/// destroy the object when playing the tutorial
/// </summary>
public class DestroyIfTutorial : MonoBehaviour {

    void Start()
    {
        // This removes the whole GameObject, not only this component.
        if (TutorialManager.IS_TUTORIAL)
            Destroy(gameObject);
    }
	void Update () {
	
	}
}
