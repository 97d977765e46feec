/*
 * Shows a sprite and a child named Sphere that follow the mouse while active. Other code shows or
 * hides it through the static SetCursorActive, optionally swapping in an icon from IconBank.
 */
using UnityEngine;

public class UseCursor : MonoBehaviour 
{
    bool Active = true;

    void Start()
    {
        SetThisActive(false);
    }

    public void SetThisActive(bool active, string iconId="")
    {
        Active = active;
        // The sprite and the Sphere child's renderer are toggled together.
        GetComponent<SpriteRenderer>().enabled = transform.Find("Sphere").GetComponent<Renderer>().enabled = active;
        if (active && iconId != string.Empty)
        {
            GetComponent<SpriteRenderer>().sprite = IconBank.GetIcon(iconId);

            // Setting an icon snaps the cursor straight to the mouse instead of letting it glide
            // from its old spot.
            Vector3 v = Input.mousePosition;
            v = Camera.main.ScreenToWorldPoint(v);
            this.transform.position = new Vector3(v.x, v.y, -5f);
        }
    }

    public static void SetCursorActive(bool active, string iconId="")
    {
        // Calls are ignored when no cursor object exists.
        if (FindObjectOfType<UseCursor>() == null)
            return;
        FindObjectOfType<UseCursor>().SetThisActive(active, iconId);
    }

	void Update () 
    {
        if(!Active)
            return;
        
            Vector3 v = Input.mousePosition;
            v = Camera.main.ScreenToWorldPoint(v);
            // Each frame it covers 20% of the remaining distance to the mouse, and z is then
            // pinned to -5.
            this.transform.position = Vector2.Lerp(transform.position, v, 0.2f);
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, -5f);
        
	}
}
