/*
 * Start and Update are empty, so this behaviour has no effect.
 */
using UnityEngine;

public class CoinCollectAnimation : MonoBehaviour
{
	void Start()
    {
    }
	
	void Update()
    {
	}
}
