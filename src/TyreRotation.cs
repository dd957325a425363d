/*
 * Spins the object about its local x axis at 400 degrees per second.
 */
using UnityEngine;

public class TyreRotation : MonoBehaviour
{
	void Start()
    {
	}
	
	void Update()
    {
		transform.Rotate (Time.deltaTime * 400, 0f, 0f);
	}
}
