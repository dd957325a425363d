/*
 * Shows one of three star variants with the same 3/11, 4/11, 4/11 odds as the coin generator and
 * stores the index in the static flag. Whenever the static hit is set, Update resets flag to 0 and
 * clears hit.
 */
using UnityEngine;


public class StarRandomGenerate : MonoBehaviour
{
	public static int flag;

	public GameObject[] stars;

    public static bool hit;
    public static bool hit2;
    public static bool hit3;

    public GameObject[] Multistars;

	void Start()
	{
        hit = false;
        for (int i = 0; i < 3; i++)
        {
            stars[i].gameObject.SetActive(false);
        }

		int num = Random.Range (1, 12);

		if (num >= 8) {
			
			stars[2].gameObject.SetActive (true);
			flag = 2;
		} else if (num >= 1 && num <= 3) {

			stars[0].gameObject.SetActive (true);
			flag = 0;
		} else if (num >= 4 && num <= 7) {
			stars[1].gameObject.SetActive (true);
			flag = 1;
		}

	 }

    void Update()
    {
        if (hit)
        {
            flag = 0;
            hit = false;
        }
       
    }
}
