/*
 * Wraps the TextMesh in TextSize and fits the text to ManualWidth when it is not -1, else to a
 * tenth of the BoxCollider2D width; with neither, the text is left as is.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocText : MonoBehaviour {

    TextSize wrapper ;
    public bool Inited = false;
    public float ManualWidth = -1; 
    void Awake()
    {
        wrapper = new TextSize( GetComponent<TextMesh>());
        UpdateText();
        Inited = true;
    }

    public void UpdateText()
    {
        if(GetComponent<BoxCollider2D>() != null || ManualWidth != -1)
        {
            ForceWrapper();
        }

    }

    public void ForceWrapper()
    {
        if(ManualWidth != -1)
        {
            wrapper.FitToWidth(ManualWidth);
        }
        else
            wrapper.FitToWidth(GetComponent<BoxCollider2D>().size.x / 10 );
    }


    void Update()
    {
    }
}
