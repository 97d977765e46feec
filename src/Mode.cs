/*
 * Base for the game's modal states. Subclasses create _interface and override the mouse hooks,
 * which Update calls from polled input. Destroying a mode also destroys its interface. The mode
 * can be removed at once or after a 0.2 second fade.
 */
using UnityEngine;

public class Mode : MonoBehaviour 
{
    protected GameObject _interface;

    public GameObject GetInterface() {
        return _interface;
    }

    protected virtual void Start() 
	{
		// Has no effect if _interface is still null at this point.
		AssignLeaveModeButton ();
	}

	protected void AssignLeaveModeButton()
	{
        if (_interface && _interface.GetComponentInChildren<LeaveModeButton>())
        {
            // Links every LeaveModeButton under the interface to this mode.
            LeaveModeButton[] lm = _interface.GetComponentsInChildren<LeaveModeButton>();
            foreach (LeaveModeButton l in lm)
                l.tMode = this;
        }
	}

    protected virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
            MouseDown();

        if (Input.GetMouseButtonUp(0))
            MouseUp();

        // GetMouseButton is true on every frame the right button is held, so RightClic can fire
        // repeatedly.
        if (Input.GetMouseButton(1))
            RightClic();
    }

    protected virtual void MouseUp()
    {
    }

    protected virtual void MouseDown()
    {
    }

    protected virtual void RightClic()
    {
    }

    protected virtual void DestroyThis()
    {
        Destroy(_interface);
        Destroy(this);
    }

    public void AnimateDestroy()
    {
        // The interface and the component are destroyed with the same 0.2 second delay as the
        // fade.
        iTween.FadeTo(_interface, iTween.Hash("alpha", 0, "time", 0.2f));
        Destroy(_interface, 0.2f);
        Destroy(this, 0.2f);
    }

    public void TriggerDestroy()
    {
        DestroyThis();
    }
}
