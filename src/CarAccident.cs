using UnityEngine;

// Stops the race controls after a crash.
public class CarAccident : MonoBehaviour
{
    public static bool accident_flag;

    void Start()
    {
        accident_flag = false;
    }

    void Update()
    {
        if (accident_flag)
        {
            sampleRaceStop.raceStop = true;
            accident_flag = false;
        }
    }
}
