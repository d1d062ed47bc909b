/*
 * Plays the object's AudioSource half a second after the object starts.
 */
using UnityEngine;

public class PloppPlayer : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        AudioSource ploppSource = GetComponent<AudioSource>();
        ploppSource.PlayDelayed(0.5f);
    }
}
