/*
 * Turns this object's AudioSource on once the Player-tagged object is more than 40 units away and
 * no accident has happened; after an accident it stays off. The player is found once in Start.
 */
using UnityEngine;

public class NearPoliceCar : MonoBehaviour
{
   public static bool accident_occur = false;
	
   GameObject Player;
	
   float distance;

	void Start()
	{
        accident_occur = false;
		Player = GameObject.FindGameObjectWithTag ("Player");

		GetComponent<AudioSource>().enabled = false;
	}

	void Update()
    {
	
		distance = Vector3.Distance (transform.position , Player.transform.position);

		if (!accident_occur && (distance > 40)) {
			
			GetComponent<AudioSource>().enabled = true;
		}

		if (accident_occur) {
			
			GetComponent<AudioSource>().enabled = false;

			distance = 200;
		}
	}
}
