using UnityEngine;

public class star3animation : MonoBehaviour {
	
	
	
	public GameObject[] Multistars;
	
	public static bool hit2;
	public static bool hit3;
	// Use this for initialization
	void Start () {
		
		hit2 = false;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Cleared on the next frame, so readers see hit2 for one frame at most.
		if (hit2)
		{
			hit2 = false;
			
			
		}
		
		
	}
	
	
	

	
	
}
