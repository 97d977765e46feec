/*
 * On the first run, stores "FR" if the system language is French and "EN" otherwise, then copies
 * the stored value to GLOBALS.CURRENT_LANG; ChangeLanguage switches FR to EN and any other value
 * to FR, saving each time.
 */
using UnityEngine;

public class Language : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
        if (PlayerPrefs.GetString("LANGUAGE", string.Empty) == string.Empty)
        {
            string lang = string.Empty;
            if (Application.systemLanguage == SystemLanguage.French)
            {
                lang = "FR";
            }
            else
                lang = "EN";

            PlayerPrefs.SetString("LANGUAGE", lang);
            PlayerPrefs.Save();

        }
        GLOBALS.CURRENT_LANG = PlayerPrefs.GetString("LANGUAGE") ;
    }


    public void ChangeLanguage()
    {
        if(GLOBALS.CURRENT_LANG =="FR")
        {
            GLOBALS.CURRENT_LANG = "EN";
        }
        else
            GLOBALS.CURRENT_LANG = "FR";

        PlayerPrefs.SetString("LANGUAGE", GLOBALS.CURRENT_LANG);
        PlayerPrefs.Save();
    }
}
