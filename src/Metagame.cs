/*
 * Keeps the unlock level read from PlayerPrefs in Awake and answers whether a named block is
 * available. With cheats on, C ends the game as a cheat win.
 */
using UnityEngine;
using Google2u;

public class Metagame : MonoBehaviour {

  public static int CURRENT_UNLOCK_LEVEL;
	void Awake () 
	{
    CURRENT_UNLOCK_LEVEL = PlayerPrefs.GetInt("UNLOCK");
  }

	void Update () 
	{
    if(GLOBALS.CHEAT_ON && Input.GetKeyDown(KeyCode.C))
    {
      GameoverState.SET_REASON(GameoverState.GAME_OVER_REASON.CHEAT, false);
      ClicToPlay.Instance().gameObject.AddComponent<GameOverMode>();
    }    
	}

  public static bool IsAvailable(string block)
  {
    foreach(BLOCKSRow row in BLOCKS.Instance.Rows)
    {
      if(row._name == block)
      {
        // The first row with that name decides; a name with no row is unavailable. The level is
        // only read from PlayerPrefs in Awake here.
        return CURRENT_UNLOCK_LEVEL >= row._unlockLevel;
      }
    }
    return false;
  }
}
