/*
 * Drives the music AudioSource from static flags that other scripts toggle. Start keeps the sound
 * off and turns it on after 2 seconds through gamesoundss. SoundClick flips the player's mute
 * choice and swaps the on and off icons.
 */
using UnityEngine;

public class GamePlaySound : MonoBehaviour
{
    public static bool ResumeSound;

    public static bool gamePlaySoundStatus =false;

    public static bool followUserSound;

    public GameObject SoundON;
    public GameObject SoundOff;

    /// <summary>
    /// The player's own sound choice, where true means on; Start resets it to true.
    /// </summary>
    bool sound_userPress = true;

    // Use this for initialization
    void Start()
    {
        followUserSound = false; 
        ResumeSound = false;
        sound_userPress = true;
        Invoke("gamesoundss", 2);
    }

    // Update is called once per frame
    void Update()
    {
        // The base on/off state comes first; the player check below runs afterwards, so it wins.
        // Example: gamePlaySoundStatus true with the toggle off leaves the source disabled.
        if (gamePlaySoundStatus)
        {
            GetComponent<AudioSource>().enabled = true;
        }

        else if (!gamePlaySoundStatus)
        {
            GetComponent<AudioSource>().enabled = false;
        }

        //userselecting Soundoff

        if (followUserSound)
        {
            if (sound_userPress)
            {
                GetComponent<AudioSource>().enabled = true;
            }
            else if (!sound_userPress)
            {

                GetComponent<AudioSource>().enabled = false;
            }
        }


        
    }

    // Function For Engine Sound Working
    void gamesoundss()
    {
        gamePlaySoundStatus = true;

        followUserSound = true;
    }

    public void SoundClick()
    {
        if (sound_userPress)

        {
            SoundON.gameObject.SetActive(false);
            SoundOff.gameObject.SetActive(true);
            sound_userPress = false;
        }

        else

        {
            SoundOff.gameObject.SetActive(false);
            SoundON.gameObject.SetActive(true);
            sound_userPress = true;
        }
    }
}
