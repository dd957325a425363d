/*
 * Same as the coin pickup, but raises the diamond counter flag along with the +20 score bonus.
 */
using UnityEngine;

public class CollectDiamond : MonoBehaviour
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
            DiamondCollectScores.diamond_flag = true;
            CityGamePause.score_flag = 3;
            Destroy(gameObject);
        }
    }
}
