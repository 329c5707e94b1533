/*
 * Plays the assigned sound on a W press unless it is already playing.
 */
using UnityEngine;

public class sound_trigger : MonoBehaviour
{
    public AudioSource someSound;
    void Start()
    {
      
    }

    
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.W) && someSound.isPlaying == false)
        {
            someSound.Play();
        }
        

    }
}
