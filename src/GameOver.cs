using UnityEngine;
using UnityEngine.Advertisements;


/// <summary>
/// Game-over screen drawn with immediate-mode GUI. A crash into the Player opens a continue prompt,
/// then the restart/quit panel, which shows at most one ad while OnlyOnce is set.
/// </summary>
public class GameOver : MonoBehaviour {
	private bool showstartapp;
	public  Rect ADD;
	public GUIStyle ADDs;
	public  Rect Name;
	public GUIStyle Names;
	public  Rect N;
	public GUIStyle Ns;

	public AudioClip Click;
	public AudioClip Crash;
	
	public  GameObject BrakeGlass;
	
	public  Rect BackGroundR;
	public GUIStyle BackGround;
	public  Rect BR;
	public GUIStyle B;
	public  Rect Yes;
	public GUIStyle YesS;
	public  Rect No;
	public GUIStyle NoS;
	public  Rect Add;
	public GUIStyle AddS;
	
	public Rect No1;
	public GUIStyle No1S;
	public  bool showgui;
	public  bool Continue;
	public  bool C1;
	
	public static bool OnlyOnce=false;
	void t1()
	{
		showgui=true;
	}
	
	private float native_width = 1280;
	private float native_height = 800;
	
	void Start()
	{
		// Static, so each scene load re-arms the single ad.
		OnlyOnce=true;
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		
		Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZVideoAd.fetch();
		Heyzap.HZInterstitialAd.fetch();
		showstartapp =true;
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
		// timeScale survives scene loads, so this undoes a pause left by an earlier game-over.
		Time.timeScale =1;
	}
	
	void Update()
	{
		
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Player")
		{
			Continue=true;
			AudioSource.PlayClipAtPoint(Crash,transform.position);
		}
	}
	
	
	
	void OnGUI()
	{   
		// Rects are laid out for 1280x800 and the matrix scales them; on 1920x1080, rx = 1.5 and
		// ry = 1.35.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3( 0 , 0 , 0), Quaternion.identity, new Vector3(rx, ry, 1));
		if(C1)
		{
			GUI.Box(ADD,"", ADDs);
			// Opens the game-over panel a second later; that panel clears C1 on its next draw.
			Invoke("t1",1);
		}
		if(showgui)
		{
			// Only the first network with an ad ready is shown, in this order. StartApp leaves
			// OnlyOnce set, but clearing showstartapp keeps it from repeating.
			if(OnlyOnce)
			{
				if(Heyzap.HZVideoAd.isAvailable())	
				{
					Heyzap.HZVideoAd.show();
					OnlyOnce=false;
				}
				else if(Heyzap.HZInterstitialAd.isAvailable())
				{
					Heyzap.HZInterstitialAd.show();
					OnlyOnce=false;
				}
				else		if(Advertisement.IsReady())
				{
					Advertisement.Show();
					OnlyOnce=false;
				}
				else	if(showstartapp)
				{
					StartApp.StartAppWrapper.showAd();
					StartApp.StartAppWrapper.loadAd();
					showstartapp =false;
				}
			}
			C1=false;
			BrakeGlass.SetActive(true);
			
			
			
			GUI.Box(BackGroundR,"", BackGround);
			
			// Gameplay freezes while the panel is up; each button sets timeScale back to 1 so the
			// next scene does not start frozen.
			Time.timeScale =0;
			
			GUI.Box (Name, "", Names);
			if (GUI.Button (Yes, "", YesS)) {
				Time.timeScale =1;		
				PlayerPrefs.SetInt("Restart",1);
				AudioSource.PlayClipAtPoint(Click,transform.position);
				Application.LoadLevel("LevelSelection");
				Time.timeScale =1;
				Application.LoadLevel(Application.loadedLevelName);
				
			}
			if (GUI.Button (No, "", NoS)) {
				AdsManager.Instance.ShowInterstitial ();
				Time.timeScale =1;
				AudioSource.PlayClipAtPoint(Click,transform.position);
				Application.LoadLevel("Loading");
			}
		}
		if(Continue)
		{
			
			Time.timeScale =0;
			GUI.Box(BR,"", B);
			GUI.Box (N, "", Ns);
			if (GUI.Button (Add, "", AddS)) {
				Continue=false;
				ShowAd();
				Time.timeScale =1;
			}
			if (GUI.Button (No1, "", No1S)) {
				Time.timeScale =1;
				showgui=true;
				Continue=false;
			}
		}
	}
	
	public void ShowAd()
	{
		if (Advertisement.IsReady("rewardedVideoZone"))
		{
			ShowOptions options = new ShowOptions();
			options.resultCallback = AdCallbackHandler;
			Advertisement.Show("rewardedVideoZone", options);
			// Clearing OnlyOnce stops the game-over panel from showing a second ad after the
			// rewarded one.
			OnlyOnce=false;
			
		}
		else
		{
			// With no rewarded video ready, the ADD box opens the game-over panel after a second.
			C1=true;
			Continue=false;
			
			
		}
	}
	
	/// <summary>
	/// Only logs the outcome; none of these branches changes game state.
	/// </summary>
	void AdCallbackHandler(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("The ad was successfully shown.");
			
			
			break;
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			
			
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			
			
			break;
		}
	}
	
	
	
	
	
}
