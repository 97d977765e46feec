/*
 * Shows the character's HP as a number on a card and keeps it between 0 and MaxHp, saving both
 * values to PlayerPrefs and reading them back for a loaded game. Any change plays feedback, and
 * reaching 0 starts game over through GameOverMode on ClicToPlay.
 */
using UnityEngine;

public class Health : BaseCard
{
    public int MaxHp = 4;
    public int HP = 4;

    protected override void Start()
    {
        // The inspector values are shown first, then replaced after base.Start when a game is
        // loaded.
        UpdateHP();
        transform.Find("HP").GetComponent<Renderer>().material.SetColor("_Color", Color.white);

        base.Start();
        if (GLOBALS.LOADED_GAME)
        {
            HP = PlayerPrefs.GetInt("S_HEALTH");
            MaxHp = PlayerPrefs.GetInt("S_MAXHEALTH");
            UpdateHP();
        }
    }

    public void Save()
    {
        PlayerPrefs.SetInt("S_HEALTH", HP);
        PlayerPrefs.SetInt("S_MAXHEALTH", MaxHp);
    }

    public void AffectHP(int val)
    {
        // HP 3 with MaxHp 4: +3 gives 4, -5 gives 0.
        HP = Mathf.Clamp(HP + val, 0, MaxHp);


        if (val < 0 && ObjectiveDeck.Instance())
            ObjectiveDeck.Instance().CheckObjective("HP");

        // A change of 0 takes the heal branch below.
        if (val < 0)
        {
            SoundManager.SPlaySound("arg");
			if(!GLOBALS.MOBILE)
                FindObjectOfType<AnimateOverlay>().StartAnimate();
        }

        else
        {
            SoundManager.SPlaySound("ahh");
            Instantiate(Resources.Load("FX/HealFx"), transform.position, Quaternion.identity);
            iTween.PunchScale(gameObject, new Vector3(0.5f, 0.5f, 0), 0.5f);
            
        }

        if (HP == 0)
        {
            // The second argument is true when the place deck holds fewer than 15 cards.
            GameoverState.SET_REASON(GameoverState.GAME_OVER_REASON.LIFE, (PlaceDeck.Instance().CARDS.Count < 15));
            Utils.PlayAppelFxOnPosition(transform.position, false);
            ClicToPlay.Instance().gameObject.AddComponent<GameOverMode>();
        }

        UpdateHP();
        CharacterPower.CheckAvailabilties();

    }
    void UpdateHP()
    {
        transform.Find("HP").GetComponent<TextMesh>().text = HP.ToString();
        

    }

    public void ChangeMaxHP(int val)
    {
        // Sets the maximum and fully heals to it.
        MaxHp = HP = val;
        UpdateHP();
    }
    public bool IsMaxHp()
    {
        return HP == MaxHp;
    }

    public override void LightUp(string res)
    {
        // "D" and "damage" always light up; "ideas" only while UseResourceMode is active.
        if (res == "D")
            base.LightUp(res);
        if (res == "damage")
            base.LightUp(res);
        if (res == "ideas" && ClicToPlay.Instance().GetComponent<UseResourceMode>() != null)
            base.LightUp(res);

    }

    public static Health Instance()
    {
        // Searches the scene on every call; nothing is cached.
        return FindObjectOfType<Health>();
    }
}
