/*
 * Kill deactivates the object it sits on, hiding it until reactivated.
 */
using UnityEngine;

public class ComboTextPlusTwoScript : MonoBehaviour {
    public void Kill()
    {
        gameObject.SetActive(false);
    }
}
