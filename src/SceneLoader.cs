/*
 * After one second, shows an AdMob interstitial if one is ready, then 0.1 s later loads the level
 * saved in SceneSelectUser: 1 Desert, 2 City, 3 Forests. Other values load nothing.
 */
using UnityEngine;
public class SceneLoader : MonoBehaviour
{


	int scene;

	void Start ()
    {
		Invoke ("raceBike",1);
	}
		
	void Update ()
    {
		
	}

	public void raceBike()
	{
		admob.Admob admobs = admob.Admob.Instance();
        if (admobs.isInterstitialReady())
            admobs.showInterstitial();

        Invoke ("SceneManager", 0.1f);
	}


	public void SceneManager()
	{

		scene = PlayerPrefs.GetInt ("SceneSelectUser");

		if (scene == 1) 
		{
			Application.LoadLevel ("Desert");
		}
		
		if (scene == 2) 
		{
			Application.LoadLevel ("City");
		}

		if (scene == 3) 
		{
			Application.LoadLevel ("Forests");
		}
	}

} 
