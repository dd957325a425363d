using UnityEngine;

/// ///
/// Garage Tyre Rotation
/// /// 
public class GarageTyre : MonoBehaviour
{
	public static bool tyreStop = true;

	void Start()
    {
		tyreStop = true;
	}
	
	void Update()
    {
		if (tyreStop)
        {
			transform.Rotate (0f, 0f, Time.deltaTime * 400f);
		}
	}
}
