using UnityEngine;

public class CarForwardGarage : MonoBehaviour
{
    public static bool skidFlag;
    public GameObject Skid;
    public static bool flag=true;

    // Start is called before the first frame update
    void Start()
    {
        flag = true;
        skidFlag = false;

    }

    // Update is called once per frame
    void Update()
    {

        // Drives forward 300 units per second along local x until CarRotates clears flag at the
        // stop trigger.
        if (flag == true)
        {
            print("Car Forward True");
            transform.Translate(Time.deltaTime * 300, 0, 0);
        }
        // The Skid object is shown or hidden to match skidFlag on every frame.
        if(skidFlag == true)
        {
            Skid.gameObject.SetActive(true);
        }
        if (skidFlag == false)
        {
            Skid.gameObject.SetActive(false);
        }
    }
}
