/*
 * Destroys any object whose tag contains "Traffic" when it enters this trigger, clearing traffic
 * cars that reach it.
 */
using UnityEngine;

public class DestroyTraffic : MonoBehaviour
{
	void Start()
    {
	}
	
	void Update()
    {
	}

	public void OnTriggerEnter(Collider hit)
    {
        if (hit.tag.Contains("Traffic"))
        {
            Destroy(hit.gameObject);
		}
	}
}
