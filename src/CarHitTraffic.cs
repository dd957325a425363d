/*
 * Reacts to traffic collisions: every hit on a "Traffic"-tagged object sets
 * BoostControlinEveryLap.hitTrafficNose, and above dashboard speed 320 the hit also disables the
 * vehicle controller and flags game over.
 */
using UnityEngine;

public class CarHitTraffic : MonoBehaviour
{
    public static bool  rccONState = false;
    void Start()
    {
        rccONState = false;
    }

   
    void Update()
    {
        // Setting rccONState from elsewhere re-enables the controller once.
        if (rccONState == true)
        {
            GetComponent<RCCCarControllerV2>().enabled = true;
            rccONState = false;
        }
    }
    public void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Traffic")
        {
            BoostControlinEveryLap.hitTrafficNose=true;
            if (RCCUIDashboardDisplay.speed_bike > 320)
            {
                GetComponent<RCCCarControllerV2>().enabled = false;
                CityGamePause.gameOverflag = true;
            }
           
        }
    }
}
