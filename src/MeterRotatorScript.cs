/*
 * Drops three bars one at a time and returns them, and switches a brightness object on and off.
 * Start records each bar's local position, so drops and returns are only right after the first
 * frame; before it, every start reads as (0, 0, 0). Repeating a drop never moves a bar further.
 */
using UnityEngine;

public class MeterRotatorScript : MonoBehaviour {

    public static MeterRotatorScript ptr;

    [Tooltip("The three bars, in the order they drop.")]
    public Transform[] bars = new Transform[3];
    [Tooltip("How far a bar drops.")]
    public float dropDistance = 1f;
    [Tooltip("Lights the bars in fever mode.")]
    public GameObject barBrightness;

    Vector3[] startPositions = new Vector3[3];

    void Awake()
    {
        ptr = this;
    }

    void Start()
    {
        for (int i = 0; i < bars.Length; i++)
        {
            startPositions[i] = bars[i].localPosition;
        }
        barBrightness.SetActive(false);
    }

    public void DropBar1()
    {
        DropBar(0);
    }

    public void DropBar2()
    {
        DropBar(1);
    }

    public void DropBar3()
    {
        DropBar(2);
    }

    void DropBar(int index)
    {
        // With the default distance 1, a bar starting at y 0 goes to y −1.
        bars[index].localPosition = startPositions[index] + new Vector3(0, -dropDistance, 0);
    }

    public void EnableBarBrightness()
    {
        barBrightness.SetActive(true);
    }

    public void ReturnBars()
    {
        for (int i = 0; i < bars.Length; i++)
        {
            bars[i].localPosition = startPositions[i];
        }
        barBrightness.SetActive(false);
    }
}
