/*
 * When a collider whose tag contains "Player" enters, raises the coin sound flag and the +20 score
 * bonus, then destroys the coin.
 */
using UnityEngine;

public class CollectCoin : MonoBehaviour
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
            CityScoresCollect.coin_flag = true;
            CityGamePause.score_flag = 3;
            Destroy(gameObject);
        }
    }
}
