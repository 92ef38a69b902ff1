/*
 * Keeps the background music in step with the "Music" preference by polling it every frame. It
 * stops the source when the preference is 0 and replays it when it is 1, with a flag so each
 * change acts once.
 */
using UnityEngine;

public class AudioController : MonoBehaviour
{
    [SerializeField]
    private AudioSource BGMusic;
    bool alreadyPlaying;
    private void Start()
    {
        // The flag starts true, so a preference of 1 never calls Play until a 0 has stopped the
        // music first; values other than 0 or 1 change nothing.
        alreadyPlaying = true;
    }
    private void Update()
    {
        if(PlayerPrefs.GetInt("Music") == 0)
        {
            if(alreadyPlaying == true)
            {
                BGMusic.Stop();
                alreadyPlaying = false;
            }
            
        }
        else if(PlayerPrefs.GetInt("Music") == 1)
        {
            if(alreadyPlaying == true)
            {

            }
            else
            {
                Debug.Log("KEMAL");
                BGMusic.Play();
                alreadyPlaying = true;
            }
            
        }
    }
}
