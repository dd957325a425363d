/*
 * Plays a Unity Ads video for the given zone after hiding the game-over panel, and reports the
 * outcome through the static CityGamePause.AdNotAvailable: 1 when no ad is ready, 2 when the ad
 * plays to the end.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class WatchAdForUser : MonoBehaviour {

	public GameObject gameOverPanel_watchad;

	void Start () {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
	}
	
	void Update () {
	
	}

	public void ShowAD(string zone = "rewardedVideoZone")
	{
		gameOverPanel_watchad.gameObject.SetActive(false);
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackHandler;
		
		if (Advertisement.IsReady(zone ))
		{
		Advertisement.Show(zone, options);
		}
		else
		{
		print("Add Not Available");
		CityGamePause.AdNotAvailable=1;
		}
	}

	void AdCallbackHandler(ShowResult result)
	{
		print(result);
		
		// Skipped and failed results only log, leaving AdNotAvailable unchanged.
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("Ad Finished. Rewarding player...");
			print("Add finished.............");

			CityGamePause.AdNotAvailable =2;
			break;
		case ShowResult.Skipped:
			Debug.Log("Ad Skipped");
			
			break;
		case ShowResult.Failed:
			Debug.Log("Ad failed");
			
			print("failedfggfg");
			break;
		}
	}
}
