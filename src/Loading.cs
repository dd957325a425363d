/*
 * Loading screen: resets the per-scene ad counters, shows an interstitial, keeps the screen awake,
 * and after 6 seconds swaps the loading panel for a tap-to-play panel whose button loads the car
 * selection scene.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
    public GameObject LoadingPanel;
    public GameObject TaptoPlayPanel;

    public static int desert_Ad = 0;
    public static int city_Ad;
    public static int forest_Ad;

    public static bool flags;

    void Start()
    {
        // 3 is divisible by 3, so in each scene the first new best score in CityGamePause offers
        // the ad panel.
        desert_Ad = 3;
        city_Ad = 3;
        forest_Ad = 3;
        AdsManager.Instance.ShowInterstitial();

        Time.timeScale = 1;
        TaptoPlayPanel.gameObject.SetActive(false);
        LoadingPanel.gameObject.SetActive(true);

        Invoke("TapToplay", 6);

        // Keeps the device screen from dimming while playing.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
       
    }

    // Update is called once per frame
    void Update()
    {

    }


    void TapToplay()
    {
        LoadingPanel.gameObject.SetActive(false);
        TaptoPlayPanel.gameObject.SetActive(true);
    }

    public void TapToPlayButnClick()
    {
        Application.LoadLevel("CarSelection");
    }

    // Function To RateUs
    public void rateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.mivevik.cars.drive.racer.speed.apps");
    }
}
