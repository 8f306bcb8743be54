/*
 * Holds three child objects, starts them all hidden, and shows one by index on request.
 */
using UnityEngine;

public class ComboTexts : MonoBehaviour {

    public static ComboTexts ptr;

    GameObject[] children = new GameObject[3];

    void Awake()
    {
        ptr = this;
    }

    void Start()
    {
        // Requires at least three children; their order sets each index.
        children[0] = gameObject.transform.GetChild(0).gameObject;
        children[1] = gameObject.transform.GetChild(1).gameObject;
        children[2] = gameObject.transform.GetChild(2).gameObject;

        children[0].SetActive(false);
        children[1].SetActive(false);
        children[2].SetActive(false);
    }

    public void ShowComboText(int index)
    {
        // Index must be 0 to 2; this only activates, never hides.
        children[index].SetActive(true);
    }
}
