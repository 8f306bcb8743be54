/*
 * KillEncourageText deactivates the game object this component is attached to.
 */
using UnityEngine;

public class EncourageTextKillScript : MonoBehaviour {

    public void KillEncourageText()
    {
        gameObject.SetActive(false);
    }
}
