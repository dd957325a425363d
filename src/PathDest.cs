/*
 * When the player enters the trigger, destroys this object's parent together with all its
 * children; the object needs a parent.
 */
using UnityEngine;

public class PathDest : MonoBehaviour
{
	void Start()
    {
	}
	
	void Update()
    {
	}

	public void OnTriggerEnter(Collider col)
    {
        if (col.tag.Contains("Player"))
        {
            Destroy(transform.parent.gameObject);
        }
    }
}
