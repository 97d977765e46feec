/*
 * Moves this object by (0,20,10) while the current unlock level (0 in demo mode) is below Block;
 * otherwise, and always in the tutorial, it only removes this component and leaves the object in
 * place.
 */
using UnityEngine;

public class HideAccordingToUnlock : MonoBehaviour
{
    public int Block;
    void Start ()
    {
        if (TutorialManager.IS_TUTORIAL)
        {
            Destroy(this);
            return;
        }
        int curUnlock = GLOBALS.DEMO_MODE ? 0 : GLOBALS.GET_CURRENT_UNLOCK();
        if (curUnlock < Block)
        {
            transform.Translate(new Vector3(0, 20, 10));
        }
        else
        {
            Destroy(this);
        }
    }

}
