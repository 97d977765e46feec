/*
 * Shows the player's deck as a grid of cards over a faded-in interface. Cards are grouped by
 * resource: S first, then P, then M, then fatigue cards, then the rest. Each card is parented to
 * the interface and slides in from y 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class CheckDeckMode : Mode {

	protected override void Start ()
	{
		_interface = (GameObject)GameObject.Instantiate(Resources.Load("Interfaces/CheckDeck"),
		                                                new Vector3(0, 0, -2), Quaternion.identity);

		iTween.FadeFrom(_interface, 0f, 0.5f);

		List<CardInfo> cardsInt = new List<CardInfo>();

		foreach(CardInfo info in PlayerDeck.Instance().CARDS)
		{
			if(info.GetResource() == "S")
				cardsInt.Add(info);
		}

		foreach(CardInfo info in PlayerDeck.Instance().CARDS)
		{
			if(info.GetResource() == "P")
				cardsInt.Add(info);
		}

		foreach(CardInfo info in PlayerDeck.Instance().CARDS)
		{
			if(info.GetResource() == "M")
				cardsInt.Add(info);
		}

		foreach(CardInfo info in PlayerDeck.Instance().CARDS)
		{
			if(info.IsFatigue())
				cardsInt.Add(info);
		}

		foreach(CardInfo info in PlayerDeck.Instance().CARDS)
		{
			if(info.GetResource() != "S" && info.GetResource() != "M" && info.GetResource() != "P" && info.Name != "F")
				cardsInt.Add(info);
		}

		// The default layout is five columns (-2 to 2) spaced 2.5 apart. Above ten cards it
		// switches to seven columns (-3 to 3) spaced 2 apart, so more cards fit on each row.
		int xmin = -2;
		int xmax = 2;
		float mul = 2.5f;

		if(cardsInt.Count > 10)
		{
			xmin = -3;
			xmax = 3;
			mul = 2;
		}

		int line = 0;
		int incX = xmin;

		for(int i = 0; i < cardsInt.Count; ++i)
		{
			GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Card"));
			go.transform.position = new Vector3(incX * mul, 1.65f - line * 3, -2.2f); 
			go.transform.parent = _interface.transform;
      iTween.MoveFrom(go, iTween.Hash("y", 1));
			go.GetComponent<Card>().Init(cardsInt[i]);
			incX++;
			if(incX > xmax)
			{
				incX = xmin;
				line++;
			}
		}                                                 

		base.Start();
	}

	protected override void DestroyThis()
	{
    // Outside the tutorial, closing the deck view deals the hand. In the tutorial it reports the
    // "showstart" step instead.
    if(!TutorialManager.IS_TUTORIAL)
		  Hand.Instance().InitHand();
    else
      TutorialManager.TUTORIAL_DONE("showstart");

    AnimateDestroy();
	}
}
