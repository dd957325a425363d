using UnityEngine;

public class LightEngineSound : MonoBehaviour
{
	public static bool LightSoundStatus = false;

	// Use this for initialization
	void Start () {
		// Start does not reset LightSoundStatus. The last value holds until gamesoundss turns it
		// on 2 s in.
		Invoke ("gamesoundss", 2);
    }

    // Update is called once per frame
	void Update () 
	{
		if (LightSoundStatus)
		{
			GetComponent<AudioSource> ().enabled = true;
		}

		if (!LightSoundStatus) 
		{
			GetComponent<AudioSource> ().enabled = false;
		}
     
	}

	// Function For Engine Sound Working
	void gamesoundss() 
	{
        LightSoundStatus = true;
	}
}
