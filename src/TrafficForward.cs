/*
 * Moves the object forward along its local z axis at 10 units per second.
 */
using UnityEngine;

public class TrafficForward : MonoBehaviour
{

	void Start()
    {

	}
	
	void Update ()
    {
		transform.Translate (0, 0, Time.deltaTime * 10);
	}
}
