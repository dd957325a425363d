using UnityEngine;

public class CarStarActive : MonoBehaviour
{
    public static bool hitss;
    public GameObject Mistars;
    void Start()
    {
        hitss = false;
        
    }

    // Update is called once per frame
    void Update()
    {
        if (hitss == true)
        {
            Mistars.gameObject.SetActive(true);
            hitss = false;
            Invoke("OFF", 0.45f);
        }
    }
    public void OFF()
    {
        Mistars.gameObject.SetActive(false);
    }
}
