/*
 * Start is empty, so this component adds no behavior.
 */
using UnityEngine;

public class DifficultyManager : MonoBehaviour {

    void Start()
    {   
        
    }
}
