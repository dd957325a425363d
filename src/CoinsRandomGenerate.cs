/*
 * Shows one of three coin variants at random and records its index in the static flag.
 */
using UnityEngine;


public class CoinsRandomGenerate : MonoBehaviour
{
	public GameObject[] coins;

	public static int flag;

	void Start()
	{
        for (int i = 0; i < 3; i++)
        {
            coins[i].gameObject.SetActive(false);
        }

		// The int overload of Random.Range excludes the max, so num is 1 to 11: 1–3 gives coin 0
		// (3/11), 4–7 coin 1 (4/11) and 8–11 coin 2 (4/11).
		int num = Random.Range (1, 12);

		if (num >= 8) {
			
			coins[2].gameObject.SetActive (true);
			flag = 2;
		} else if (num >= 1 && num <= 3) {

			coins[0].gameObject.SetActive (true);
			flag = 0;
		} else if (num >= 4 && num <= 7) {
			coins[1].gameObject.SetActive (true);
			flag = 1;
		}

    }
}
