/*
 * Counts coins and plays the pickup sound whenever CollectCoin raises the static coin_flag;
 * disabling and re-enabling the AudioSource in one frame retriggers it.
 */
using UnityEngine;

public class CityScoresCollect : MonoBehaviour
{
    public static bool coin_flag = false;
    private int coinCount;

    void Start()
    {
        coinCount = 0;
        coin_flag = false;
    }

    void Update()
    {
        if (coin_flag == true)
        {
            GetComponent<AudioSource>().enabled = false;
            GetComponent<AudioSource>().enabled = true;
            coinCount = coinCount + 1;
            coin_flag = false;
        }

    }

}
