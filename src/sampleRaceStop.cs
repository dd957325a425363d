/*
 * Each frame copies the static raceStop state onto the RCCUIController on this object: true sets
 * input 1, sensitivity 5 and gameOverAdd; false sets input 0.6 and clears gameOverAdd.
 */
using UnityEngine;

public class sampleRaceStop : MonoBehaviour {
	public static bool raceStop=false;
	// Use this for initialization
	void Start () {
	
		raceStop = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(raceStop)
		{
			print("raceStop True");
			this.gameObject.GetComponent<RCCUIController>().input=1;
			this.gameObject.GetComponent<RCCUIController>().sensitivity=5;
			RCCUIController.gameOverAdd = true;
		}

		// Sensitivity is not set back in this branch.
		if(!raceStop)
		{
			print("raceStop False");
			RCCUIController.gameOverAdd =false;
			this.gameObject.GetComponent<RCCUIController>().input=0.6f;
		}
				
	}
}
