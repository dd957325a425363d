using UnityEngine;

public class CollectStar : MonoBehaviour
{
    int flagssss;
	// Use this for initialization
	void Start ()
    {
        flagssss = 0;
	}
	
	// Update is called once per frame
	void Update ()
    {

	}

    public void OnTriggerEnter(Collider col)
    {
        if (col.tag.Contains("Player"))
        {
            // Sets the star flags and the 20-point bonus, then removes the star so it counts once.
            CarStarActive.starHit = true;
            CityGamePause.score_flag = 3;
            scoresCollect.star_flag = true;
            Destroy(gameObject);
        }
    }
}
