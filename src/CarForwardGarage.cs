using UnityEngine;

public class CarForwardGarage : MonoBehaviour
{
    public static bool skidFalg;
    public GameObject Skid;
    public static bool flag=true;

    // Start is called before the first frame update
    void Start()
    {
        flag = true;
        skidFalg = false;

    }

    // Update is called once per frame
    void Update()
    {

        if (flag == true)
        {
            print("Car Forward True");
            transform.Translate(Time.deltaTime * 300, 0, 0);
        }
        if(skidFalg == true)
        {
            Skid.gameObject.SetActive(true);
        }
        if (skidFalg == false)
        {
            Skid.gameObject.SetActive(false);
        }
    }
}
