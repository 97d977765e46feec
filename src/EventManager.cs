/*
 * Static helpers that light cards in the scene up or down; each call scans all scene objects of
 * the card type.
 */
using UnityEngine;

public class EventManager : MonoBehaviour {

	public static EventManager Instance()
	{
		return (EventManager)FindObjectOfType(typeof(EventManager));
	}

	public static void LightUpAll(string res)
	{
		foreach( BaseCard c in FindObjectsOfType(typeof(BaseCard) ) )
		{
			c.LightUp(res);
		}
	}

	public static void LightUpAllPayable(string res)
	{
		foreach( Card c in FindObjectsOfType(typeof(Card) ) )
		{
			// Matching cards are lit with "force" instead of res.
			if( c.Info.GetResource() == res)
			{
				c.LightUp("force");
			}
			
		}
	}

	public static void LightDownAll()
	{
		foreach( BaseCard c in FindObjectsOfType(typeof(BaseCard) ) )
		{
			c.LightDown();
		}
	}
}
