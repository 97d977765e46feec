/*
 * A countdown card that tracks frost from 8 down to 0. AffectFrost changes and clamps the count,
 * then updates the dial rotation, the shaking FX, the overlay, the sound and the vignette;
 * reaching 0 records a frost game-over reason and adds GameOverMode. Start hides the frost
 * visuals, and on a loaded game it restores the saved count through AffectFrost.
 */
using UnityEngine;

public class Frost : BaseCard{

	public int TIME_BEFORE_FROST = 8;

	private GameObject currentText,prevText;
	private GameObject FrostFX2;

	public static Frost Instance()
	{
		return (Frost)FindObjectOfType(typeof(Frost));
	}

	public static bool SAW_THE_FROST = false;

	protected override void Start () {

		if(GameObject.Find("Level1"))
		{
			FrostFX2 = GameObject.Find("Level1");
			FrostFX2.SetActive(false);
		}

		if(GameObject.Find("overlay_frost"))
		{
			iTween.Init(GameObject.Find("overlay_frost"));
			iTween.FadeTo(GameObject.Find("overlay_frost"),0f,0.01f);
		}
		SAW_THE_FROST = false;


		if(GLOBALS.SCENARIO == "Meditator")
		{
			Destroy(gameObject);
			return;
		}

		UpdateText();
		base.Start();

		if(GLOBALS.LOADED_GAME)
		{
			Debug.Log("loading frost..." + PlayerPrefs.GetInt("S_FROST"));
			// Passing the difference lands the count on the saved value: with a saved 5 and a
			// current 8, the result is 8 + (5 - 8) = 5.
			AffectFrost(PlayerPrefs.GetInt("S_FROST") - TIME_BEFORE_FROST);
		}



	}

	public void Save()
	{
		PlayerPrefs.SetInt("S_FROST",TIME_BEFORE_FROST);
	}


	override public void LightUp(string res)
	{
		if(res == "frost")
			base.LightUp(res);

	}

	void UpdateText()
	{
		if(TIME_BEFORE_FROST == 0)
			return;
		// Each lost step turns the dial 45 degrees: a count of 5 gives z = -45 * 3 = -135.
		iTween.RotateTo(transform.Find("frostRound").gameObject,iTween.Hash("z",-45*(8-TIME_BEFORE_FROST)));
	}


	public void AffectFrost(int val)
	{
		TIME_BEFORE_FROST = Mathf.Clamp(TIME_BEFORE_FROST + val,0,8);

		if(TIME_BEFORE_FROST == 1)
		{
			SAW_THE_FROST=true;
		}

		// In the tutorial the count stops at 1, and the visual updates below are skipped.
		if(TutorialManager.IS_TUTORIAL && TIME_BEFORE_FROST == 0)
		{
			TIME_BEFORE_FROST = 1;
			return;
		}

		if(TIME_BEFORE_FROST == 0)
		{
			GameoverState.SET_REASON( GameoverState.GAME_OVER_REASON.FROST, (PlaceDeck.Instance().CARDS.Count < 15));
			Utils.PlayAppelFxOnPosition(transform.position);
			ClicToPlay.Instance().gameObject.AddComponent<GameOverMode>();
			LightUp("frost");
		}

		UpdateText();

		transform.Find("FX").GetComponent<Gribouille>().Active = TIME_BEFORE_FROST<=1;

		if(FrostFX2!=null)
		{
			FrostFX2.SetActive(TIME_BEFORE_FROST<4);
		}

		if(GameObject.Find("overlay_frost"))
		{
			// Overlay alpha is 1 - count/8, so a count of 8 is invisible and a count of 2 gives
			// 0.75.
			iTween.FadeTo(GameObject.Find("overlay_frost"),1f-TIME_BEFORE_FROST/8f,1f);
		}

		FindObjectOfType<SND_FrostNappe>().UpdateVolume(TIME_BEFORE_FROST);

		VignetteManager.UPDATE_VIGN(TIME_BEFORE_FROST);
	}

	public bool IsMaxValue()
	{
		return TIME_BEFORE_FROST == 8;
	}
}
