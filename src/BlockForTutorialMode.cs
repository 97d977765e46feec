/*
 * A mode component that removes itself once the tutorial step in UntilTuto is reported.
 */
using UnityEngine;

public class BlockForTutorialMode : Mode {

  public string UntilTuto;

  public void CheckIfTutoMatch(string tuto)
  {
    if(tuto == UntilTuto)
    {
      Destroy(this);
    }
  }
}
