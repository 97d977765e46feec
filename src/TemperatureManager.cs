/*
 * Tracks a temperature as the static TEMPERATURE and derives the hand size as 5 plus the
 * temperature. It shows the value as a gauge of nine marks with a moving bar. Start resets the
 * temperature to baseTemperature and builds the gauge. AffectTemperature shifts it within −4..4.
 * CalculateTemp rebuilds it from the base, the current event's first effect and the current
 * place's special. updateText refreshes the count and moves the bar.
 */
using UnityEngine;
/// <summary>
/// Manage Temperature
/// </summary>
public class TemperatureManager : MonoBehaviour
{

    public GameObject GradSprite;
    public GameObject BarSprite;
    /// <summary>
    /// Static, so other code such as IsMinTemp can read it without an instance.
    /// </summary>
    public static int TEMPERATURE = 0;
    Transform barPos;
    public int baseTemperature;

    void Start()
    {
        TEMPERATURE = baseTemperature;
        initJauge();
        updateText();
    }

    void initJauge()
    {
        float gradpos = 0.5f;
        // The marks sit at x = −2 + i·0.5, that is from −2.0 to 2.0. This matches the bar at
        // TEMPERATURE·0.5 for temperatures −4 to 4, so 4 puts the bar at 2.
        for (int i=0;i<9;i++)
        {
            GameObject grad = (GameObject)Instantiate(Resources.Load("Interfaces/tempGrad"), transform.Find("jauge"));
            grad.transform.localPosition = new Vector3(-2 + i * gradpos,0,-0.05f);
            grad.transform.localScale = Vector3.one;
        }
        GameObject bar = (GameObject)Instantiate(Resources.Load("Interfaces/tempBar"), transform.Find("jauge"));
        bar.transform.localPosition = new Vector3(0, 0, -0.1f);
        bar.transform.localScale = Vector3.one;
        barPos = bar.transform;
    }

    public static TemperatureManager Instance() { return FindObjectOfType<TemperatureManager>(); }

    /// <summary>
    /// Ranges from 1 at −4 to 9 at 4 while the temperature stays in that range.
    /// </summary>
    public int GetHandSize() { return 5 + TEMPERATURE; }

    public void AffectTemperature(int val)
    {
        int previousTemperature = TEMPERATURE;
        // For example, 3 + 2 is clamped to 4. The gauge is redrawn only when the value really
        // changes.
        TEMPERATURE = Mathf.Clamp(TEMPERATURE + val,-4,4);
        if (previousTemperature != TEMPERATURE)
            updateText();
    }

    void updateText()
    {
        transform.Find("jauge").Find("dcount").GetComponent<TextMesh>().text = GetHandSize().ToString();
        float gradpos = 0.5f;
        iTween.MoveTo(barPos.gameObject, iTween.Hash("position", new Vector3(TEMPERATURE*gradpos, 0, -0.1f),"time",0.5f,"islocal",true));
    }

    public void ReinitTemp()
    {
        TEMPERATURE = baseTemperature;
        updateText();
    }

    public void CalculateTemp()
    {
        TEMPERATURE = baseTemperature;
        // Only the event's first Effect entry is checked, and it is paired with EffectValue[0].
        if (CurrentEvent.Instance().Info.Effect != null && CurrentEvent.Instance().Info.Effect.Count >0&& CurrentEvent.Instance().Info.Effect[0] == "tempup")
            TEMPERATURE += CurrentEvent.Instance().Info.EffectValue[0];
        if (CurrentEvent.Instance().Info.Effect != null && CurrentEvent.Instance().Info.Effect.Count > 0 && CurrentEvent.Instance().Info.Effect[0] == "tempdown")
            TEMPERATURE -= CurrentEvent.Instance().Info.EffectValue[0];
        if (CurrentPlace.Instance().Info.Special == "tempup")
            TEMPERATURE += CurrentPlace.Instance().Info.SpecialValue;
        if (CurrentPlace.Instance().Info.Special == "tempdown")
            TEMPERATURE -= CurrentPlace.Instance().Info.SpecialValue;
        // No clamping happens here. Base 1, event tempup 2 and place tempdown 1 give 2, so the
        // hand size is 7.
        updateText();
    }

    /// <summary>
    /// Exact equality, so only a temperature of 4 counts, and likewise only −4 in IsMinTemp.
    /// </summary>
    public bool IsMaxTemp() { return TEMPERATURE == 4; }
    public static bool IsMinTemp() { return TEMPERATURE == -4; }
}
