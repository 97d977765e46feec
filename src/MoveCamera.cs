using UnityEngine;

/// <summary>
/// Class allowing the user to move the camera with mouse movement around the table.
/// </summary>
public class MoveCamera : MonoBehaviour
{
	/// <summary>
	/// Camera position enumeration.
	/// </summary>
	public enum CameraPosition{center , left , right , top , bottom };


	/// <summary>
	/// The top edge of the screen.
	/// </summary>
	float topBorder;

	/// <summary>
	/// The bottom border of the screen.
	/// </summary>
	float topReturnBorder;

	/// <summary>
	/// The wOffset of the camera on the top position.
	/// </summary>
	float wOffset;

	/// <summary>
	/// The state of the camera.
	/// </summary>
	CameraPosition currentState;

	/// <summary>
	/// Absolute waiting time before going to bottom.
	/// </summary>
	float wtime = 1.0f;

	/// <summary>
	/// Timer since last movement command
	/// </summary>
	float timer = 0f;


	/// <summary>
	/// The mode timer.
	/// </summary>
	float modetimer = 0f;


	/// <summary>
	/// Get the singleton instance.
	/// </summary>
	/// <returns>The instance.</returns>
	public static MoveCamera Instance()
	{
		return FindObjectOfType<MoveCamera> ();
	}


	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start ()
	{
		// Integer division by screen height, so at 1080 pixels the borders are 18 and 270.
		topBorder = Screen.height / 60;
		topReturnBorder = Screen.height / 4;
	}


	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update ()
	{
		if ( TutorialManager.IS_TUTORIAL )
			return;

		if ( ClicToPlay.Instance ().GetComponent<Mode> () != null )
			return;

		Vector2 mousePos = Input.mousePosition;

		// Holding the mouse within the bottom sixtieth of the screen for longer than wtime seconds
		// slides the camera down; any frame outside that zone starts the wait over.
		if ( currentState == CameraPosition.center && mousePos.y < topBorder && !GLOBALS.MOBILE )
		{
			timer += Time.deltaTime;
			if ( timer > wtime )
			{
				moveToBottom ();
			}

			return;
		}
		else if ( currentState == CameraPosition.top && mousePos.y > topReturnBorder && !GLOBALS.MOBILE )
		{
			moveFromBottom ();
			return;
		}
		else if ( currentState == CameraPosition.top && modetimer > 0)
		{
			modetimer -= Time.deltaTime;
			if ( modetimer <= 0 )
			{
				displayDiscard ();
			}
		}
		timer = 0f;
	}


	/// <summary>
	/// Indicates whether this instance is camera moved.
	/// </summary>
	public bool IsCameraMoved ()
	{
		return currentState == CameraPosition.top;
	}


	/// <summary>
	/// Moves the camera by script to bottom.
	/// </summary>
	public void moveToBottom()
	{

		// Tutorial scenes shift the camera a shorter distance.
		float moveDownY = TutorialManager.IS_TUTORIAL ? -2.6f : -5.5f; 

		iTween.MoveTo( Camera.main.gameObject , new Vector3 ( 0f,moveDownY    ,-10f) , 0.5f );
		currentState = CameraPosition.top;
		timer = 0f;
		// Starts the delayed display of the discard pile that Update counts down.
		modetimer = 1f;
	}


	/// <summary>
	/// Moves back the camera from bottom.
	/// </summary>
	public void moveFromBottom()
	{
		iTween.MoveTo( Camera.main.gameObject , new Vector3 ( 0f,0f,-10f) , 0.5f );
		currentState = CameraPosition.center;
		DiscardPile.Instance ().HideCards ();
	}


	/// <summary>
	/// Displays the discard cards.
	/// </summary>
	void displayDiscard()
	{
		DiscardPile.Instance ().DisplayCards ();
	}
}
