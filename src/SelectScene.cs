/*
 * Level selection screen. Desert is always open, while City and Forest are unlocked by spending
 * score stored in PlayerPrefs. Selecting a level writes its number to SceneSelectUser, which the
 * game and loader scenes read, and then loads LoadingAds.
 */
using UnityEngine;

public class SelectScene : MonoBehaviour
{
	public GameObject city_play;
	public GameObject forest_play;
	public GameObject less;

	/// <summary>
	/// city_play and forest_play are shown only while their level is still locked (status not 1).
	/// </summary>
	void Start ()
	{
		int city_playStatus = PlayerPrefs.GetInt ("Level2Status");

		int forest_playStatus = PlayerPrefs.GetInt ("Level3Status");

		if (city_playStatus == 1) {
			city_play.gameObject.SetActive (false);
		} else {
			city_play.gameObject.SetActive (true);
		}

		if (forest_playStatus == 1) {
			forest_play.gameObject.SetActive (false);
		} else {
			forest_play.gameObject.SetActive (true);
		}

	}
	
	void Update ()
    {
	}
	public void desertSelect()
	{
		PlayerPrefs.SetInt ("SceneSelectUser", 1);
		Application.LoadLevel ("LoadingAds");
	}
	public void citySelect()
	{
		int citystatus = PlayerPrefs.GetInt ("Level2Status");
		if (citystatus == 1) {
			PlayerPrefs.SetInt ("SceneSelectUser", 2);
			Application.LoadLevel ("LoadingAds");
		} else {
			// The City unlock costs 1000. Example: a score of 1500 drops to 500 and Level2Status
			// becomes 1, so later visits skip the charge. Scores under 1000 show the less panel.
			float user_score = PlayerPrefs.GetFloat ("Score");
			if (user_score >= 1000) {
				user_score = user_score - 1000;
				PlayerPrefs.SetFloat ("Score", user_score);
				PlayerPrefs.SetInt ("Level2Status", 1);
				PlayerPrefs.SetInt ("SceneSelectUser", 2);
				Application.LoadLevel ("LoadingAds");

			} else {
				less.gameObject.SetActive (true);
			}
		}

	}
	public void forestSelect()
	{
		int forestStatus = PlayerPrefs.GetInt ("Level3Status");

		if (forestStatus == 1) {
			PlayerPrefs.SetInt ("SceneSelectUser", 3);
			Application.LoadLevel ("LoadingAds");
		} else {
			float user_score = PlayerPrefs.GetFloat ("Score");
			// Forest requires at least 2000 but deducts 1000. Example: 2500 becomes 1500.
			if (user_score >= 2000) {
				user_score = user_score - 1000;
				PlayerPrefs.SetFloat ("Score", user_score);
				PlayerPrefs.SetInt ("Level3Status", 1);
				PlayerPrefs.SetInt ("SceneSelectUser", 3);
				Application.LoadLevel ("LoadingAds");

			} else {
				less.gameObject.SetActive (true);
			}
		}

	}
	/// <summary>
	/// Closes the not-enough-score panel.
	/// </summary>
	public void ok_less()
	{
		less.gameObject.SetActive (false);
	}

}
