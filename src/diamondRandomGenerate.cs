/*
 * Shows one of three diamonds at random and stores the shown index in the static flag.
 */
using UnityEngine;
public class diamondRandomGenerate : MonoBehaviour {
	public static  int flag;
		public GameObject[] diamond;
		// Use this for initialization
		void Start () {


		for(int i=0; i<3 ; i++)
		{
			diamond[i].gameObject.SetActive(false);
		}

		// Integer Range excludes 12, giving 1 to 11: 1–3 picks diamond 0, 4–7 diamond 1, 8–11
		// diamond 2; for example 5 picks diamond 1.
		int random = Random.Range(1,12);

		if(random >=8)
		{
			diamond[2].gameObject.SetActive(true);
			flag =2;
		
		}
		else if(random >=1 && random <=3)
		{
			diamond[0].gameObject.SetActive(true);
			flag =0;
		
		}
		else if(random >=4 && random <=7)
		{
			diamond[1].gameObject.SetActive(true);
			flag =1;
		}
	
		}
		// Update is called once per frame
		void Update () {
	
		}
}
