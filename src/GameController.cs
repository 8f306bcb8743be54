/*
 * Publishes itself through ptr on Awake and shuffles any array in place.
 */
using UnityEngine;

public class GameController : MonoBehaviour {

    public static GameController ptr;

    void Awake()
    {
        ptr = this;
    }

    /* Shuffles the array in place (Fisher-Yates). */
    public void shuffleArray<T>(ref T[] array)
    {
        for (int i = array.Length - 1; i > 0; i--)
        {
            // Range's int maximum is exclusive, so j runs from 0 to i inclusive.
            int j = Random.Range(0, i + 1);
            (array[i], array[j]) = (array[j], array[i]);
        }
    }
}
