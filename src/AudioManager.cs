/*
 * Holds the combo and fever sound sources and plays either on request. Awake publishes the
 * instance through ptr.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

    public static AudioManager ptr;

    [Tooltip("Plays the combo sound.")]
    public AudioSource comboSound;
    [Tooltip("Plays the fever sound.")]
    public AudioSource feverSound;

    void Awake()
    {
        ptr = this;
    }

    public void PlayComboSound()
    {
        comboSound.Play();
    }

    public void PlayFeverSound()
    {
        feverSound.Play();
    }
}
