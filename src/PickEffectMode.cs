/*
 * Shows a row of effect cards and lets the player pick one with a click. The choice is either
 * applied at once through CardEffectManager or handed back to ClicToPlay by its index in the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class EffectCardInfo
{
    public string Effect;
    public int Value;
    /// <summary>
    /// Position of the effect in the list given to Init. It is the value passed to ClicToPlay on a
    /// non-direct pick.
    /// </summary>
    public int Id;

    public EffectCardInfo(string effect, int val, int id)
    {
        Effect = effect;
        Value = val;
        Id = id;
    }
}

public class PickEffectMode : Mode {

    bool DIRECT;
    /// <summary>
    /// valuelist must have at least as many entries as effectlist. When it is omitted, every effect
    /// gets value 1.
    /// </summary>
    public void Init(bool directEffect, List<string> effectlist, List<int> valuelist = null)
    {
        DIRECT = directEffect;

        if (valuelist == null)
        {
            valuelist = new List<int>();
            foreach (string e in effectlist)
                valuelist.Add(1);
        }
        _interface = (GameObject)Instantiate(Resources.Load("Interfaces/PickEffectInterface"), new Vector3(0, 0,-1), Quaternion.identity);
        // Centres the row with cards 1.5 units apart. Three effects give x = -1.5, 0 and 1.5.
        float deltaX = -0.75f * (effectlist.Count - 1);
        for (int i = 0; i < effectlist.Count; i++)
        {
            EffectCardInfo e = new EffectCardInfo(effectlist[i], valuelist[i], i);
            GameObject newEC = (GameObject)Instantiate(Resources.Load("Interfaces/EffectCard"), new Vector3(deltaX + i * 1.5f, 0, -1), Quaternion.identity);
            // The number is shown only for values above 1, so a single effect shows the icon
            // alone.
            Utils.ChangeText(newEC.transform.Find("effect").gameObject, e.Value > 1 ? e.Value.ToString() : string.Empty);
            newEC.transform.Find("image").GetComponent<SpriteRenderer>().sprite = IconBank.GetIcon(e.Effect);
            newEC.GetComponent<EffectCard>().Info = e;
            newEC.transform.parent = _interface.transform;
        }

    }

    protected override void MouseDown()
    {
        RaycastHit hit = new RaycastHit();
        // The ray only tests layer 8, so clicks on other layers are ignored.
        Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 1000f, 1 << 8);
        if (hit.collider == null)
            return;

        EffectCard c = hit.collider.gameObject.GetComponent<EffectCard>();
        if (c == null)
            return;

        if (DIRECT)
            CardEffectManager.ApplyEffect(c.Info.Effect, c.Info.Value, true);
        else
            ClicToPlay.Instance().EffectChoiceDone(c.Info.Id);

        // The mode ends right after any pick.
        DestroyThis();
    }
}
