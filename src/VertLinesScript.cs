/*
 * Hides the vertical lines at Start and shows them on request. This class never hides them
 * afterwards.
 */
using UnityEngine;

public class VertLinesScript : MonoBehaviour {

    public static VertLinesScript ptr;

    [Tooltip("The vertical lines shown on a combo.")]
    public GameObject vertLines;

    void Awake()
    {
        ptr = this;
    }

    void Start()
    {
        vertLines.SetActive(false);
    }

    public void EnableVertLinesOnly()
    {
        vertLines.SetActive(true);
    }
}
