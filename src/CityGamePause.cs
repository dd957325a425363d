/*
 * Runs one driving session. Start sets up the ad SDKs, enables the chosen car if it is unlocked
 * and resets the run state. Update then adds to score and distance every frame, reading the static
 * score_flag for boosts (1, 2) and pickups (3). Once the static gameOverflag becomes true, sounds
 * stop, the broken-glass panel appears and GameOverPanel is scheduled. GameOverPanel sets
 * crash_flag, and the next Update computes the totals, saves a new best and picks a game-over
 * panel. The ad-offer panel can resume the run through a 3-2-1 countdown that clears the crash
 * state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

// <summary>
// Game Manager.
// </summary>
public class CityGamePause : MonoBehaviour
{

    public GameObject InGameControlPanel;                               //In Game Control Panel

    public GameObject PausePanel;                                       // Pause Panel

    public GameObject GameOver;                                 // GameOver  Panel

    public GameObject GlassBroke;

    public GameObject GameOverAdd;                              //GameOver Panel

    /// <summary>
    /// Shared mode read by Update each frame: 0 is normal, 1 and 2 are boosts that boostend returns
    /// to 0 after 2 s or 1 s, and 3 is a one-frame +20 bonus set by the collect scripts.
    /// </summary>
    public static int score_flag = 0;

    /// <summary>
    /// Needs at least three entries, because Start hides indices 0 to 2 and then shows exactly one
    /// of them.
    /// </summary>
    public GameObject[] Cars_play;				                //The On Game cars

    public static bool crash_flag;	                            // End of Game Crash Flag

    public static int WatchNoAdd;                               //NO Add to View

    public static bool gameOverflag;	                        // End of Game flag

    /// <summary>
    /// Grows by deltaTime/2 each frame, about 0.5 points per second, plus 20 for each pickup.
    /// </summary>
    private float total_score;  	                            //Total Score

    /// <summary>
    /// Grows by deltaTime/5, about 0.2 per second, and is multiplied by 10 for the final distance.
    /// </summary>
    private float total_distance;                               //Total Distance

    public GameObject count3;	                                //Counting 3

    public GameObject count2;	                                //Counting 2

    public GameObject count1;	                                //Counting 1

    public Text score_text;

    public Text distance_text;




    public Text finalScore;                                     //Final Score

    public Text finaldistance;                                  //Final Distance

    public Text totalScore;                                      //Total final Score


    public Text finalScoreAd;                                   //Final Score

    public Text finaldistanceAd;                                //Final Distance

    public Text totalScoreAd;                                   //Total final Score

    public float updateInterval = 0.1f;

    /// <summary>
    /// Set to false once a panel is picked on the new-best path, so that branch runs once per
    /// session; only Start sets it back to true.
    /// </summary>
    private bool playonce = true;	                            // Call Once Function

    private float final_distance;	                            // Final Distance

    private float final_score;	                                // Final Score

    private float final_total;	                                // Final Total

    double lastInterval;

    int frames = 0;

    private float shown_score = 0.00F;      	                // Shown Score
    private float shown_distance;                               // Shown Distance
    private float user_score = 0.00f;

    /// <summary>
    /// Request code handled at the end of Update: 1 loads the loading scene, 2 resumes through the
    /// countdown, and either one is cleared to 0 after it runs.
    /// </summary>
    public static int AdNotAvailable;

    // Use this for initialization
    void Start()
    {

        playonce = true;

        AdNotAvailable = 0;
        Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
        Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZVideoAd.fetch();
        Heyzap.HZInterstitialAd.fetch();

        CarHitTraffic.rccONState = true;
        user_score = 0;
        crash_flag = false;

        // GetInt returns 0 for a missing key, so a car that was never unlocked reads as 0 here.
        int car2status = PlayerPrefs.GetInt("Car2Status");
        int car3status = PlayerPrefs.GetInt("Car3Status");
        // Cars Instantiate and Play
        for (int i = 0; i < 3; i++)
        {
            Cars_play[i].gameObject.SetActive(false);
        }

        // Car 1 or 2 is used only when CarGarageRotation.car_number selects it and its status is
        // 1; every other case falls back to car 0. Example: car_number 2 with Car3Status 0 gives
        // car 0.
        if (CarGarageRotation.car_number == 1 && car2status == 1)
        {
            Cars_play[1].gameObject.SetActive(true);
        }

        else if (CarGarageRotation.car_number == 2 && car3status == 1)
        {
            Cars_play[2].gameObject.SetActive(true);
        }
        else
        {
            Cars_play[0].gameObject.SetActive(true);
        }




        InGameControlPanel.gameObject.SetActive(true);
        score_flag = 0;
        total_score = 0;
        gameOverflag = false;

        // timeScale is global and survives scene loads, so it is reset here in case the previous
        // scene left the game paused.
        Time.timeScale = 1;

        WatchNoAdd = 0;



    }

	void OnGUI()
    {
        // The "0" format rounds the float to a whole number for display.
        score_text.text = "" + shown_score.ToString("0");
        distance_text.text = "" + shown_distance.ToString("0");
    }

    // Update is called once per frame
    void Update()
    {


        // Branches 0, 1 and 2 add the same per-frame score and distance; 1 and 2 differ only in
        // how long boostend waits before returning score_flag to 0.
        if (score_flag == 0)
        {
            total_score = total_score + ((Time.deltaTime) / 2);

            // Score Shows Here
            shown_score = total_score;





            total_distance = total_distance + (Time.deltaTime / 5);



            // Score Shows Here
            shown_distance = total_distance;

        }

        else if (score_flag == 1)

        {

            total_score = total_score + ((Time.deltaTime) / 2);

            // Score Shows Here
            shown_score = total_score;
            total_distance = total_distance + (Time.deltaTime / 5);

            // Score Shows Here
            shown_distance = total_distance;
            // Here Call Boost off after 2 secs
            Invoke("boostend", 2);
        }


        else if (score_flag == 2)
        {
            total_score = total_score + ((Time.deltaTime) / 2);

            // Score Shows Here
            shown_score = total_score;



            total_distance = total_distance + (Time.deltaTime / 5);

            // Score Shows Here
            shown_distance = total_distance;

            // Here Call Boost off after 1 secs
            Invoke("boostend", 1);
        }


        // For Ever Collecting Coin
        if (score_flag == 3)
        {

            total_score = total_score + ((Time.deltaTime) / 2);

            // The pickup bonus of 20 comes on top of this frame's normal increment, and score_flag
            // is cleared just below so the bonus counts only once.
            total_score = total_score + 20;

            // Score Shows Here
            shown_score = total_score;



            total_distance = total_distance + (Time.deltaTime / 5);

            // Score Shows Here
            shown_distance = total_distance;

            score_flag = 0;
        }



        // For Ever Accident  To Gameover Panel
        if (gameOverflag)
        {
            LightEngineSound.LightSoundStatus = false;
            GamePlaySound.followUserSound = false;
            GamePlaySound.gamePlaySoundStatus = false;
            NearPoliceCar.accident_occur = true;
            BoostControlinEveryLap.accident_occur_boost_sound = true;
            BoostForest.accident_occur_boost_sound = true;
            // Invoke runs on scaled time, so timeScale is back at 1 before the 1.3 s delay starts;
            // at 0 the delay would never run out.
            Time.timeScale = 0;
            InGameControlPanel.gameObject.SetActive(false);
            GlassBroke.gameObject.SetActive(true);
            CarAccident.accident_flag = true;
            Time.timeScale = 1;
            Invoke("GameOverPanel", 1.3f);
            // Cleared so this block runs once per crash.
            gameOverflag = false;
        }



        // Game OverPanel
        if (crash_flag)
        {
            // The game freezes while results show. final_total = distance × 10 + score. Example:
            // score 35.4 and distance 12.3 give 123 + 35.4 = 158.4, shown as 158.
            Time.timeScale = 0;

            final_score = total_score;
            final_distance = total_distance * 10;
            final_total = final_distance + final_score;
            finalScore.text = "";
            finaldistance.text = "";
            totalScore.text = "";

            finalScoreAd.text = "";
            finaldistanceAd.text = "";
            totalScoreAd.text = "";
            // Final Score Shows Here
            finalScore.text = "" + final_score.ToString("0");
            // Final Distance Shows Here
            finaldistance.text = "" + final_distance.ToString("0");
            // Total Score Shows Here
            totalScore.text = "" + final_total.ToString("0");
            // Final Score Shows Here
            finalScoreAd.text = "" + final_score.ToString("0");
            // Final Distance Shows Here
            finaldistanceAd.text = "" + final_distance.ToString("0");
            // Total Score Shows Here
            totalScoreAd.text = "" + final_total.ToString("0");


            user_score = PlayerPrefs.GetFloat("Score");
            // The stored best is rounded before the comparison, and only a strictly higher total
            // replaces it.
            user_score = Mathf.Round(user_score);
            if (final_total > user_score)
                PlayerPrefs.SetFloat("Score", final_total);



            // A new best picks a panel from a per-scene counter in Loading. If the counter is
            // divisible by 3, the ad-offer panel appears and the counter stays the same; otherwise
            // it goes up by 1 and the plain panel appears. Loading starts each counter at 3, so
            // the first new best offers the ad.
            if ((final_total >user_score) && playonce)
            {
                GlassBroke.gameObject.SetActive(false);

                if (PlayerPrefs.GetInt("SceneSelectUser") == 1)
                {
                    if ((Loading.desert_Ad % (3)) == 0)
                    {
                        GameOverAdd.gameObject.SetActive(true);
                        print("High IF");
                        playonce = false;
                    }
                    else
                    {
                        Loading.desert_Ad++;
                        print("High Else");
                        GameOver.gameObject.SetActive(true);
                        playonce = false;
                    }
                }
                else if (PlayerPrefs.GetInt("SceneSelectUser") == 2)
                {
                    if ((Loading.city_Ad % (3)) == 0)
                    {
                        GameOverAdd.gameObject.SetActive(true);
                        playonce = false;
                    }
                    else
                    {
                        Loading.city_Ad++;
                        GameOver.gameObject.SetActive(true);
                        playonce = false;
                    }
                }
                else if (PlayerPrefs.GetInt("SceneSelectUser") == 3)
                {
                    if ((Loading.forest_Ad % (3)) == 0)
                    {
                        GameOverAdd.gameObject.SetActive(true);
                        playonce = false;
                    }
                    else
                    {
                        Loading.forest_Ad++;
                        GameOver.gameObject.SetActive(true);
                        playonce = false;
                    }
                }

            }
            else
            {
                // Reached when the total is no new best or the panel was already picked this
                // session.
                GlassBroke.gameObject.SetActive(false);
                GameOver.gameObject.SetActive(true);
                print("else");
            }


            // Cleared so the totals and the panel choice run only once per crash.
            crash_flag = false;
        }

        if (AdNotAvailable == 1)
        {
            Time.timeScale = 1;
            Application.LoadLevel("loading");
            AdNotAvailable = 0;
        }
        else if (AdNotAvailable == 2)
        {
            Time.timeScale = 1;
            sampleVideoAddButton();
            AdNotAvailable = 0;
        }


    }
    /// <summary>
    /// Tries the Heyzap interstitial first and then Unity Ads, returning true only if one of them
    /// was shown.
    /// </summary>
    bool adds()
    {
        if (Heyzap.HZInterstitialAd.isAvailable())
        {
            Heyzap.HZInterstitialAd.show();
            return true;
        }
        else
        {
            if (Advertisement.IsReady())
            {
                print("12111");
                Advertisement.Show();
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Invoked 1.3 s after a crash: it shows an interstitial, using Unity Ads when Heyzap has none
    /// ready, and sets crash_flag so the next Update builds the results.
    /// </summary>
    void GameOverPanel()
    {
       
        if (Heyzap.HZInterstitialAd.isAvailable())
        {
            Heyzap.HZInterstitialAd.show(); 
        }
        else
        {
            Advertisement.Show ();
        }
        print("GamneOver");
        crash_flag = true;
    }


    // Function For Boost OFF
    void boostend()
    {
        score_flag = 0;

    }

    // Function For Pause Panel
    public void Pause()
    {
        // The AdMob instance is fetched up front but is used only when no Unity ad is ready.
        admob.Admob admobs = admob.Admob.Instance();
        LightEngineSound.LightSoundStatus = false;
        GamePlaySound.followUserSound = false;
        GamePlaySound.gamePlaySoundStatus = false;



        if (Advertisement.IsReady())
        {
            Advertisement.Show ();
        }
        else
        {
            if (admobs.isInterstitialReady())
                admobs.showInterstitial();
        }

        // Time stops after the ad call; Resume turns the sound flags back on and restores
        // timeScale.
        Time.timeScale = 0;
        InGameControlPanel.gameObject.SetActive(false);
        PausePanel.gameObject.SetActive(true);
    }

    // Function For Resume 
    public void Resume()
    {
        LightEngineSound.LightSoundStatus = true;
        
        GamePlaySound.followUserSound = true;
        GamePlaySound.gamePlaySoundStatus = true;
        Time.timeScale = 1;
        PausePanel.gameObject.SetActive(false);
        InGameControlPanel.gameObject.SetActive(true);
    }

    /// <summary>
    /// Resumes a crashed run. It brings back the sound and controls, then counts down: 3 at once, 2
    /// after 2 s, 1 after 3 s, and CarStart one second after that, about 4 s in all.
    /// </summary>
    public void sampleVideoAddButton()
    {
        LightEngineSound.LightSoundStatus = true;
        Time.timeScale = 1;
        print("111111");
        RCCUIController.GasOn = false;
        GamePlaySound.gamePlaySoundStatus = true;
        InGameControlPanel.gameObject.SetActive(true);
        c3();
        Invoke("c2", 2);
        Invoke("c1", 3);

    }

    void c3()
    {
        count3.gameObject.SetActive(true);
    }

    void c2()
    {
        count3.gameObject.SetActive(false);
        count2.gameObject.SetActive(true);
    }

    void c1()
    {
        count2.gameObject.SetActive(false);
        count1.gameObject.SetActive(true);
        Invoke("CarStart", 1);
    }

    /// <summary>
    /// Clears the crash, race-stop and accident flags that other scripts read, so driving can go
    /// on.
    /// </summary>
    void CarStart()
    {
        sampleRaceStop.raceStop = false;
        GamePlaySound.followUserSound = true;
        GamePlaySound.gamePlaySoundStatus = true;

        count1.gameObject.SetActive(false);

        CarHitTraffic.rccONState = true;
        crash_flag = false;
        NearPoliceCar.accident_occur = false;
        RCCUIController.gameOverAdd = false;

        print("11111");
    }

    // Function For Restart
    public void Restart()
    {

        // Reset before loading so the new scene does not start paused.
        Time.timeScale = 1;


        // 1, 2 and 3 map to Desert, City and Forests; any other value loads nothing.
        int selectObj = PlayerPrefs.GetInt("SceneSelectUser");

        if (selectObj == 1)
        {
            Application.LoadLevel("Desert");
        }

        if (selectObj == 2)
        {
            Application.LoadLevel("City");
        }

        if (selectObj == 3)
        {
            Application.LoadLevel("Forests");
        }
    }


    // Function For Mainmenu 
    public void MainMenu()
    {
        Time.timeScale = 1;        // To change the Game clock normal
        Application.LoadLevel("loading");

    }
    /// <summary>
    /// Hides the ad-offer panel, then tries in order: the rewarded zone with a result callback, any
    /// ready Unity ad, and an AdMob interstitial. The last two resume at once; if none is ready,
    /// the plain game-over panel is shown.
    /// </summary>
    public void RwardedVideoButton()
    {
        print("1111");

        admob.Admob admobs = admob.Admob.Instance();

        GameOverAdd.gameObject.SetActive(false);


        Debug.Log(Advertisement.IsReady("rewardedVideoZone"));
		if (Advertisement.IsReady("rewardedVideoZone"))
		{
            print("Ad Available");
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideoZone", options);
		}
		else if (Advertisement.IsReady())
		{
			Advertisement.Show ();
            sampleVideoAddButton();
		}
		else if (admobs.isInterstitialReady())
		{
            admobs.showInterstitial();
            sampleVideoAddButton();
		}
        else
        {
            GameOver.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Only a finished rewarded video resumes the run; a skipped or failed one falls back to the
    /// game-over panel.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                print("1111");
                sampleVideoAddButton();
                break;
            case ShowResult.Skipped:
                GameOver.gameObject.SetActive(true);
                break;
            case ShowResult.Failed:
                GameOver.gameObject.SetActive(true);
                break;
        }
    }



}
