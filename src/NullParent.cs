/*
 * Detaches this object from its parent at start, so it no longer moves with it.
 */
using UnityEngine;

public class NullParent : MonoBehaviour
{
	void Start()
    {
        transform.parent = null;
	}
	
	void Update()
    {
	}
}
