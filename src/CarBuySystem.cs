using UnityEngine;

// Buying car 2 and 3 in the garage; sits beside CarGarageRotation.
public class CarBuySystem : MonoBehaviour
{
    public static bool car1;
    public static bool car2;
    public static bool car3;

    public GameObject less;

    void Start()
    {
        car1 = true;
    }

    void Update()
    {
        // A car came on show: its lock shows unless it is bought.
        if (car1 || car2 || car3)
        {
            ShowLock();
            car1 = false;
            car2 = false;
            car3 = false;
        }
    }

    void ShowLock()
    {
        GameObject[] car_lock = GetComponent<CarGarageRotation>().car_lock;
        for (int i = 0; i < car_lock.Length; i++)
        {
            car_lock[i].gameObject.SetActive(i > 0 && i == CarGarageRotation.car_number && PlayerPrefs.GetInt("Car" + (i + 1) + "Status") != 1);
        }
    }

    // Function For the Lock Button: car 2 costs 1000, car 3 2000
    public void buyCar()
    {
        int price = CarGarageRotation.car_number * 1000;
        float user_score = PlayerPrefs.GetFloat("Score");
        if (user_score >= price)
        {
            user_score = user_score - price;
            PlayerPrefs.SetFloat("Score", user_score);
            PlayerPrefs.SetInt("Car" + (CarGarageRotation.car_number + 1) + "Status", 1);
            GetComponent<CarGarageRotation>().UserScore.text = "" + user_score.ToString("0");
            ShowLock();
        }
        else
        {
            less.gameObject.SetActive(true);
        }
    }
}
