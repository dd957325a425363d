/*
 * Spins the object about its local z axis at 400 degrees per second while the static tyreRotate is
 * true; Start turns it back on.
 */
using UnityEngine;

/// ///
/// Garage Tyre Rotation
/// /// 
public class GarageTyre : MonoBehaviour
{
	public static bool tyreRotate = true;

	void Start()
    {
		tyreRotate = true;
	}
	
	void Update()
    {
		if (tyreRotate)
        {
			transform.Rotate (0f, 0f, Time.deltaTime * 400f);
		}
	}
}
