/*
 * Restarts the AudioSource, disabling and re-enabling it within one Update, each time the static
 * hitTrafficNose is set, and keeps it disabled while accident_occur_boost_sound is set; Start
 * clears both flags.
 */
using UnityEngine;

// Boost sound of the Desert and City roads.
public class BoostControlinEveryLap : MonoBehaviour
{
    public static bool hitTrafficNose;
    public static bool accident_occur_boost_sound;

    void Start()
    {
        hitTrafficNose = false;
        accident_occur_boost_sound = false;
    }

    void Update()
    {
        if (hitTrafficNose)
        {
            GetComponent<AudioSource>().enabled = false;
            GetComponent<AudioSource>().enabled = true;
            hitTrafficNose = false;
        }

        if (accident_occur_boost_sound)
        {
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
