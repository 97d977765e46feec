/*
 * During the tutorial, moves its object aside until TutoId matches the current tutorial
 * validation, then moves it back and fades it in. Outside the tutorial it only removes this
 * component.
 */
using UnityEngine;
/// <summary>
/// hide an element according to tutorial progress
/// </summary>
public class HideUntilTuto : MonoBehaviour {
    public string TutoId;
    void Start()
    {
        if (!TutorialManager.IS_TUTORIAL)
        {
            Destroy(this);
            return;
        }
        // Display undoes this exact offset, so the two translations must stay equal and opposite.
        transform.Translate(new Vector3(0, 20, 10));
    }
    public void Display()
    {
          transform.Translate(new Vector3(0, -20, -10));
          Destroy(this);
          iTween.FadeFrom(gameObject,0,2);
    }
    public void CheckTuto(string tuto)
    {
        if (TutoId == TutorialManager.Instance().currentTutoValidation)
        {
            Display();
        }
    }
}
