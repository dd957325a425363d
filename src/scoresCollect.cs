using UnityEngine;
using UnityEngine.UI ;

public class scoresCollect : MonoBehaviour {
	public static int starCount=0;
	public Text starClt;
	public static bool star_flag;
	
	// Use this for initialization
	void Start () {
		starCount=0;
		star_flag = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// At most one star is counted per frame, however often the flag is set in between.
		if(star_flag)
		{
			// Turning the AudioSource off and on replays its clip when it plays on awake.
			this.GetComponent<AudioSource>().enabled=false;
			this.GetComponent<AudioSource>().enabled=true;
			starCount++;
			starClt.text = ""+starCount;
			star_flag =false;
			
		}
		
		
	}
	
}
