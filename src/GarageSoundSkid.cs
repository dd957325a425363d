using UnityEngine;

public class GarageSoundSkid : MonoBehaviour {

    public static bool carSkidSound = false;
    // Use this for initialization
    void Start ()
    {
        carSkidSound = false;
    }
	
	// Update is called once per frame
	void Update () {

        // The AudioSource follows carSkidSound every frame, and Start clears the flag for each
        // scene.
        if (!carSkidSound)
        {
            GetComponent<AudioSource>().enabled=false;
        }

        if (carSkidSound)
        {
            GetComponent<AudioSource>().enabled = true;
        }
    }
}
