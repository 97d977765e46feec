using UnityEngine;

/// <summary>
/// In the game scene, sets up the selected character's two powers (children "Power1" and
/// "Power2") from the CHARACTERS table. Guy, or no character, has none: both are hidden.
/// </summary>
public class CharacterManager : MonoBehaviour
{
    public static string SELECTED_CHARACTER = string.Empty;

    void Start()
    {
        CharacterPower power1 = transform.Find("Power1").GetComponent<CharacterPower>();
        CharacterPower power2 = transform.Find("Power2").GetComponent<CharacterPower>();

        Google2u.CHARACTERSRow row = null;
        foreach (Google2u.CHARACTERSRow r in Google2u.CHARACTERS.Instance.Rows)
        {
            if (r._name == SELECTED_CHARACTER)
                row = r;
        }

        if (row == null || row._p1effect == string.Empty)
        {
            power1.gameObject.SetActive(false);
            power2.gameObject.SetActive(false);
            return;
        }

        power1.Init(row._p1cost, row._p1effect, row._p1value);
        power2.Init(row._p2cost, row._p2effect, row._p2value);
        CharacterPower.CheckAvailabilties();
    }
}
