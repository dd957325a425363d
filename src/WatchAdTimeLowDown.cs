/*
 * Drains the attached Image's fill from 1 by 0.01 per frame, about 100 frames, then sets
 * AdNotAvailable to 1 on every later frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class WatchAdTimeLowDown : MonoBehaviour {

	public static bool flagOnce = true;
	void Start () {
	
		flagOnce = true;
		GetComponent<Image>().fillAmount = 1 ;
	}
	
	void Update () {

		float filling = GetComponent<Image>().fillAmount;
		if(filling != 0)
		{
		filling -= 0.01f;
		GetComponent<Image>().fillAmount = filling;
		}

		if(filling <= 0)
		{
			print(filling);
			CityGamePause.AdNotAvailable =1;
		}
	}
}
