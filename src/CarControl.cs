/*
 * Steers sideways from device tilt: while flag is true, each physics step moves the object along
 * its local x axis by acceleration.x times 30 per second.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CarControl : MonoBehaviour
{
	
	public static bool flaging;
	
	public float speed = 1000f;
	
	public static bool flag=true;
	 

	Vector3 dir=Vector3.zero;

	public static bool flag_bike;
	void Start()
	{
		flag = true;
	}
	
	
	void Update()
	{
		if (flaging == false)
		{
			return;
		}
		
	}

	
	void FixedUpdate()
	{
		if (flag == true)
		{
			
				// Tilt within ±0.1 is ignored; at 0.5 the move is 15 units per second.
				if (Input.acceleration.x > 0.1f )
				{
				transform.Translate((Input.acceleration.x * 30)* Time.deltaTime, 0, 0);
			
			}
				if (Input.acceleration.x < -0.1f)
				{
				transform.Translate((Input.acceleration.x * 30) * Time.deltaTime, 0, 0);
				
			}
		}
		
		
	}	
	
}
