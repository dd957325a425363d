/*
 * Disables the AudioSource every Update once the static accident_occur_boost_sound is set; Start
 * clears it.
 */
using UnityEngine;

// Boost sound of the Forests road.
public class BoostForest : MonoBehaviour
{
    public static bool accident_occur_boost_sound;

    void Start()
    {
        accident_occur_boost_sound = false;
    }

    void Update()
    {
        if (accident_occur_boost_sound)
        {
            GetComponent<AudioSource>().enabled = false;
        }
    }
}
