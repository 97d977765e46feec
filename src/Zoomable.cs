/*
 * Right or middle click (or left click on mobile with LeftClickZoom) moves this card to (0,0,-3)
 * at scale 2 and adds a ZoomOnCardMode to the main object, filled with the card's info for each
 * card type present. A second click, or a left click while zoomed, tweens the saved position and
 * scale back and stops the mode. Objective cards fade out while zoomed and back in afterwards.
 */
using UnityEngine;

public class Zoomable : MonoBehaviour
{
    public bool LeftClickZoom = false;
    private Vector3 initPos;
    private Vector3 initScale;
    private bool tSelected = false;
    void Update()
    {
        // Checked first and returns, so one click never both opens and closes a zoom in the same
        // frame.
        if (Input.GetMouseButtonDown(1) || Input.GetMouseButtonDown(2) || (Input.GetMouseButtonDown(0) && LeftClickZoom && GLOBALS.MOBILE))
        {
            OnRightClic();
            return;
        }

        // A left click only closes the zoom if this card is the zoomed one and the zoom mode still
        // exists.
        if (tSelected && Input.GetMouseButtonDown(0) && GetMainGO().GetComponent<ZoomOnCardMode>() != null)
        {
            leaveZoom();
        }
       
    }

    void leaveZoom()
    {
        iTween.MoveTo(gameObject, initPos, 0.8f);
        iTween.ScaleTo(gameObject, initScale, 0.8f);
        if (GetComponent<ObjectiveCard>())
        {
            iTween.FadeTo(gameObject, 1f, 0.8f);
        }
        GetMainGO().GetComponent<ZoomOnCardMode>().StopZoom();
        tSelected = false;
    }


    void OnRightClic()
    {
        // An unselected card must be the first thing the ray hits within 1000 units; a selected
        // card skips the raycast, so a click anywhere closes it.
        if (!tSelected)
        {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            hit = new RaycastHit();
            Physics.Raycast(ray, out hit, 1000);
            if (hit.collider == null)
                return;
            if (hit.collider.gameObject != gameObject)
                return;
        }

        // A zoom mode already on the main object means another zoom is open, so this click closes
        // it instead: the zoomed card goes back, and any other card stays where it is.
        if (GetMainGO().GetComponent<ZoomOnCardMode>() != null)
        {
            if (tSelected)
                leaveZoom();
            return;
        }
        
        // Any other active Mode on the main object blocks zooming.
        if(GetMainGO().GetComponent<Mode>() != null)
        {
            return;
        }

        // The start position and scale are saved before the tweens so leaveZoom can restore them.
        initPos = transform.position;
        iTween.MoveTo(gameObject, new Vector3(0, 0, -3), 0.8f);
        initScale = transform.localScale;
        iTween.ScaleTo(gameObject, new Vector3(2, 2, 2), 0.8f);

        var zc = GetMainGO().gameObject.AddComponent<ZoomOnCardMode>();
        zc.InitTransform(transform);
        if (GetComponent<Card>())
        {
            zc.InitZoom(GetComponent<Card>().Info);
        }
        if (GetComponent<EventCard>())
        {
            zc.InitEventZoom(GetComponent<EventCard>().Info);
        }
        if (GetComponent<PlaceCard>())
        {
            zc.InitRegionZoom(GetComponent<PlaceCard>().Info);
        }
        if (GetComponent<ObjectiveCard>())
        {
            zc.InitObjectifZoom(GetComponent<ObjectiveCard>().Info, transform.position );
            iTween.FadeTo(gameObject, 0f, 0.8f);
        }
        tSelected = true;
    }

    GameObject GetMainGO()
    {
        // ClicToPlay's object is preferred, then CodexState's; null if neither exists.
        if (ClicToPlay.Instance() != null)
        {
            return ClicToPlay.Instance().gameObject;
        }
        if (FindObjectOfType<CodexState>() != null)
        {
            return FindObjectOfType<CodexState>().gameObject;
        }

        return null;

    }
}
