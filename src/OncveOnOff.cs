/*
 * Toggles boostC4enable each time the player enters: odd-numbered entries (1st, 3rd, ...) hide it
 * and even-numbered ones show it.
 */
using UnityEngine;

public class OncveOnOff : MonoBehaviour
{

	public GameObject boostC4enable;

	int i;

	void Start()
    {
		i = 0;
	}
	
	void Update()
    {	
	}

	public void OnTriggerEnter(Collider col)
    {
        if (col.tag.Contains("Player"))
        {
            i++;
            if ((i % 2) == 0)
            {
                boostC4enable.gameObject.SetActive(true);
            }
            else
            {
                boostC4enable.gameObject.SetActive(false);
            }
        }
    }
}
