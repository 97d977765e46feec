/*
 * A text button that turns the codex to its next page and scales on hover. The CodexState is
 * looked up once at Start.
 */
using UnityEngine;

public class NextPageCodexButton : TextButton
{
  private CodexState _state;
  protected override void Start()
  {
    _state = FindObjectOfType<CodexState>();
    base.Start();
  }

  protected override void OnClic()
  {
    _state.NextPage();
    base.OnClic();
  }

  protected override void Hover(bool on)
  {
    hoverScale(on);
  }
}
