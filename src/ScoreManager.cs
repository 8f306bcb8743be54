/*
 * Keeps a score that IncrementScore raises by one. Awake publishes the instance through ptr.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour {

    public static ScoreManager ptr;

    [Tooltip("The player's score.")]
    public int score = 0;

    void Awake()
    {
        ptr = this;
    }

    public void IncrementScore()
    {
        score++;
    }
}
