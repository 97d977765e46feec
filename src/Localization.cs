/*
 * Looks up a localized string, taking the "mob_" row on mobile when one exists; "FR" returns the
 * French column and any other language the English one.
 */
using UnityEngine;

public class Localization : MonoBehaviour
{
    public static string GetLocText(string id)
    {
        if (id == string.Empty)
            return string.Empty;

        string key = id;
        if (GLOBALS.MOBILE)
        {
            foreach (string rowName in Google2u.LOCALIZATION.Instance.rowNames)
            {
                if (rowName == "mob_" + id)
                    key = "mob_" + key;
            }
        }

        var row = Google2u.LOCALIZATION.Instance.GetRow(key);
        if (row != null)
        {
            if (GLOBALS.CURRENT_LANG == "FR")
                return row._fr;

            return row._en;
        }

        // An empty id or a missing row gives an empty string.
        return string.Empty;
    }
}
