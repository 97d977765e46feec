using UnityEngine;

/// <summary>
/// Opened by a click on the discard pile (DiscardPile): the camera goes down to the spread pile, as
/// with the mouse held at the bottom of the screen (MoveCamera, which waits while a mode is on), and
/// the next click brings it back.
/// </summary>
public class CheckDiscardPileMode : Mode {

	protected override void Start () {
		base.Start ();
		MoveCamera.Instance ().moveToBottom ();
		DiscardPile.Instance ().DisplayCards ();
	}

	protected override void MouseDown () {
		MoveCamera.Instance ().moveFromBottom ();
		DestroyThis ();
	}
}
