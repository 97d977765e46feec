/*
 * Shows an enlarged card as a Mode: each Init call builds the ZoomCard overlay and adds localized
 * explanation panels chosen by the card's kind, some with a line to a part of the zoomed card.
 * InitTransform must be set first for zooms that point at parts. StopZoom removes any spawned
 * objective card and ends the mode.
 */
using UnityEngine;

public class ZoomOnCardMode : Mode
{

	/// <summary>
	/// Card whose child parts (Cost0, Effect0, actCostImage and so on) the explanation lines point
	/// at; set by InitTransform.
	/// </summary>
	Transform zoomedCardTransform = null;

	/// <summary>
	/// The card instance that can be generated.
	/// </summary>
	GameObject instanceCard = null;


	protected override void Start ()
	{
		base.Start ();
	}

	public void StopZoom()
	{
		if ( TutorialManager.IS_TUTORIAL )
		{
			TutorialManager.TUTORIAL_DONE ("secondcard");
			TutorialManager.TUTORIAL_DONE ("zoomcard");
		}

		if ( instanceCard != null )
		{
			Destroy (instanceCard);
		}
		DestroyThis ();
	}

	
	/// <summary>
	/// Spawns the ZoomCard overlay at z -2 into the base class's _interface and fades it in; every
	/// explanation panel is parented under it.
	/// </summary>
	void initInterface()
	{
		_interface = (GameObject)Instantiate (Resources.Load ("Interfaces/ZoomCard") , new Vector3(0 ,0 , -2) , Quaternion.identity );
		iTween.FadeFrom ( _interface , 0f , 0.8f );
	}


	public void InitTransform ( Transform t )
	{
		zoomedCardTransform = t;
	}


	public void InitObjectifZoom (ObjectiveInfo info , Vector3 objPos )
	{
		initInterface ();

		// The big objective card spawns at z -3, rotated 90 degrees, and slides in from the
		// objective's position while fading in.
		instanceCard = (GameObject)Instantiate( Resources.Load("BigObjectiveCard") , new Vector3 (0,0,-3) , Quaternion.Euler (new Vector3(0,0,90)) );

		iTween.MoveFrom ( instanceCard , objPos , 0.8f );	
		iTween.FadeFrom ( instanceCard , 0f , 0.8f );

		instanceCard.transform.Find ("CardName").GetComponent<TextMesh>().text = info.Name;
		instanceCard.transform.Find ("CardDesc").GetComponent<TextMesh>().text = info.Description;
		instanceCard.transform.Find ("CardDesc").GetComponent<LocText> ().ForceWrapper ();
		
	}


	public void InitEventZoom ( EventCardInfo info )
	{
		initInterface ();

		// Contest cards with more than one effect get an extra loot panel at the bottom pointing
		// at Effect1.
		if ( info.Type == "contest" && info.Effect.Count > 1 )
		{
			AddExpla ( "contestLoot" , new Vector3 ( 0f, -3.87f , -4f ) , zoomedCardTransform.Find("Effect1") );
		}

		AddExpla ( info.Type , new Vector3(0 , 3.71f , -4) , null );

		// Weather cards get only the type title panel.
		if ( info.Type == "weather" )
			return;

		AddExpla ( info.Type + "cost" , new Vector3 ( -5.1f , -1.27f , -4f ) , zoomedCardTransform.Find("Cost0") );
		AddExpla ( info.Type + "effect" , new Vector3 ( 5.1f , -1.27f , -4f ) , zoomedCardTransform.Find("Effect0") );

		// Trade cards also explain their first effect id.
		if ( info.Type == "trade" )
		{
			AddExpla ( info.Effect[0] , new Vector3 ( 1.36f, -3.94f , -4f ) , zoomedCardTransform.Find("Effect0") );
		}

	}


	public void InitRegionZoom ( PlaceCardInfo info )
	{
		initInterface ();
	}


	public void InitZoom ( CardInfo info )
	{
		initInterface ();

		if ( info.IsFatigue() )
		{
			AddExpla ( "fatigue" , new Vector3 (4.3f, 1.54f , -4f ) , null );
		}

		if ( info.IsToBuy() )
		{
			AddExpla ( "cost" , new Vector3 (4.3f, 1.54f , -4f ) , zoomedCardTransform.Find("cadrecost") );
		}

		// A nonempty activation cost adds a cost panel, the autodestruct one for AutoDestruct and
		// the generic one otherwise, then panels for the activation effect pointing at actEffect0.
		if ( info.ActivationCost != string.Empty )
		{
			if ( info.ActivationCost == "AutoDestruct" )
				AddExpla ( "autodestruct" , new Vector3 (-4f, 0, -4f ) , zoomedCardTransform.Find("actCostImage") );
			else
				AddExpla ( "actcost" , new Vector3 (-4f, 0, -4f ) , zoomedCardTransform.Find("actCostImage") );
			AddExpla ( "acteffect" , new Vector3 (-4f, -2.17f, -4f ) , zoomedCardTransform.Find("actEffect0") );
			AddExpla ( info.ActivationEffect[0] , new Vector3 (0f, -4.15f, -4f ) , zoomedCardTransform.Find("actEffect0") );
		}

		if ( info.Effect != null && info.Effect.Count > 0 )
		{
			AddExpla( info.Effect[0],  new Vector3 (0f, 4.15f, -4f ) , zoomedCardTransform.Find("Image") );
		}
	}


	/// <summary>
	/// Title and description come from the localization keys id and id plus Expla; with a target,
	/// the panel's line starts at the panel and points at that target.
	/// </summary>
	void AddExpla ( string id , Vector3 pos , Transform target = null)
	{
		GameObject go = (GameObject)Instantiate ( Resources.Load ("Interfaces/ExplaText") , pos , Quaternion.identity );
		go.transform.Find ("title").GetComponent<TextMesh>().text = Localization.GetLocText ( id );
		go.transform.Find ("desc").GetComponent<TextMesh>().text = Localization.GetLocText( id + "Expla");
		go.transform.Find ("desc").GetComponent<LocText>().ForceWrapper();
		go.transform.parent = _interface.transform;

		if ( target != null )
		{
			go.transform.Find ("Line").GetComponent<LineRenderer>().enabled = true;
			go.transform.Find ("Line").GetComponent<LineRenderer>().SetPosition ( 0 , go.transform.position);
			go.transform.Find ("Line").GetComponent<PointingLine>().InitPoint ( target );
		}
	}

}
