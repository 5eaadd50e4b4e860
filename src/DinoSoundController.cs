using UnityEngine;

public class DinoSoundController : MonoBehaviour
{
    public AudioSource barkSnd;

    // Use this for initialization
    void Start ()
    {

    }

    public void barkSound()
    {
        // Play restarts the clip if it is already playing.
        barkSnd.Play();
    }

    // Update is called once per frame
    void Update ()
    {
		
	}
}
