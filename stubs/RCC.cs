// Stand-in for the Realistic Car Controller V2 asset: the fields the game's scripts touch. No car
// physics runs here; the host sets the dashboard's speed.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
}

public class RCCUIController : MonoBehaviour
{
    public float input;
    public float sensitivity;
    public static bool gameOverAdd;
    public static bool GasOn;
}

public class RCCUIDashboardDisplay : MonoBehaviour
{
    public static float speed_bike;
}
