/*
 * Counts diamonds from CollectDiamond's static flag. In each frame the flag is set, it retriggers
 * the AudioSource, increments a count that Start resets to 0, updates the label and clears the
 * flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiamondCollectScores : MonoBehaviour
{
    public static bool diamond_flag = false;
    public Text DiamondClt;
    private int diamondCount;


	void Start()
    {
		diamondCount = 0;
        diamond_flag = false;
    }
	
	void Update()
    {
        if (diamond_flag == true)
        {
            GetComponent<AudioSource>().enabled = false;
            GetComponent<AudioSource>().enabled = true;
            diamondCount = diamondCount + 1;
            DiamondClt.text = "" + diamondCount;
            diamond_flag = false;
        }
	}

}
