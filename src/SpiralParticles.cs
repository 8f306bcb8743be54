/*
 * Hides the spiral particles on the first frame and shows them on request. Nothing in this class
 * hides them again.
 */
using UnityEngine;

public class SpiralParticles : MonoBehaviour {

    public static SpiralParticles ptr;

    [Tooltip("The spiral particle effect shown in fever.")]
    public GameObject particles;

    void Awake()
    {
        ptr = this;
    }

    void Start()
    {
        particles.SetActive(false);
    }

    public void EnableSpiralParticles()
    {
        particles.SetActive(true);
    }
}
