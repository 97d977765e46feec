/*
 * Static helpers that set text on a TextMesh or TextMeshPro, format stat values, check character
 * unlocks against PlayerPrefs, and spawn the Appel effect prefabs.
 */
using UnityEngine;



using TMPro;

public class Utils : MonoBehaviour {

    /// <summary>
    /// A TextMesh takes precedence when both components exist, and objects with neither are left
    /// unchanged.
    /// </summary>
    public static void ChangeText(GameObject go, string text) 
    {
        if (go.GetComponent<TextMesh>() != null)
        {
            go.GetComponent<TextMesh>().text = text;
        }
        else if (go.GetComponent<TextMeshPro>() != null)
        {
            go.GetComponent<TextMeshPro>().text = text;
        }
    }

    /// <summary>
    /// A stat of 1 prints nothing. For dS, dP and dM the value becomes a percentage, and above 100
    /// it splits into hundreds and remainder, so 250 gives "2x50%" and 40 gives "40%". Other ids
    /// print the plain number.
    /// </summary>
    public static string StatToString(string statId, int stat)
    {
        if (stat == 1)
            return string.Empty;

        if (statId == "dS" || statId == "dP" || statId == "dM")
        {
            string value = stat.ToString();
            if (stat > 100)
            {
                value = Mathf.FloorToInt(stat / 100).ToString();
                value += "x";
                value += (stat % 100).ToString();
            }
            value += "%";
            return value;
        }

        return stat.ToString();
    }

    /// <summary>
    /// Demo mode returns false. In scenario mode it takes the lowest unlock value of any character
    /// not named "Guy", starting from MAX_UNLOCK, and compares the saved "UNLOCK" value with it.
    /// Otherwise it returns true as soon as any character's own PlayerPrefs key equals 1.
    /// </summary>
    public static bool IsThereAtLeastOneCharacterUnlocked(bool scenario)
    {
        if     (GLOBALS.DEMO_MODE)
            return false;
        if (scenario)
        {
            int low = GLOBALS.MAX_UNLOCK;

            foreach (Google2u.CHARACTERSRow r in Google2u.CHARACTERS.Instance.Rows)
            {
                if (r._unlock < low)
                {
                    if (r._name != "Guy")
                        low = r._unlock;
                }
            }

            return (PlayerPrefs.GetInt("UNLOCK") >= low);
        }
        else
        {
            foreach (Google2u.CHARACTERSRow r in Google2u.CHARACTERS.Instance.Rows)
            {
                if (PlayerPrefs.GetInt(r._name) == 1)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// When gud is set, the FX_Appel_gud prefab is used; either effect spawns one unit along
    /// negative z from pos.
    /// </summary>
    public static void PlayAppelFxOnPosition(Vector3 pos, bool gud=false)
    {
        if(gud)
            GameObject.Instantiate(Resources.Load<GameObject>("FX/FX_Appel_gud"), pos + new Vector3(0, 0, -1),Quaternion.identity);
        else
            GameObject.Instantiate(Resources.Load<GameObject>("FX/FX_Appel"), pos + new Vector3(0, 0, -1),Quaternion.identity); 
    }
}
