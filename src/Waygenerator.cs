/*
 * Extends a track by cloning shared segment prefabs ahead of the segment the player enters. The
 * object named D1 publishes its Ways array and resets the shared counters in Start, so that must
 * run before any trigger. Each trigger whose collider tag contains Player places the next segment
 * 195.6 units along negative x and advances counter through 0, 1, 2, 3, then back to 0.
 */
using UnityEngine;
public class Waygenerator : MonoBehaviour
{
    public GameObject[] Ways;
    /// <summary>
    /// Read at indexes 0 to 3, so D1's Ways needs at least four entries.
    /// </summary>
    public static GameObject[] WaysStatic = null;
    public static int counter;
    public static int index;
    public static int Distance=0;
    void Start()
    {
        if (this.gameObject.name=="D1")
        {
            WaysStatic = Ways;
            counter = 0;
            index = 1;
        }
    }


    void OnTriggerEnter(Collider Hit)
    {
        if (Hit.tag.Contains("Player"))
        {
            if (counter == 0)
            {
                Vector3 pos = transform.position;
                WaysStatic[1].gameObject.SetActive(true);
                Instantiate(WaysStatic[1].gameObject, pos + new Vector3(-195.6f, 0, 0), transform.rotation);
                counter++;
                index++;
            }
            else if (counter == 1)
            {Distance=1;
                Vector3 pos = transform.position;
                WaysStatic[2].gameObject.SetActive(true);
                Instantiate(WaysStatic[2].gameObject, pos + new Vector3(-195.6f, 0, 0), transform.rotation);
                counter++;
                index++;

            }
            else if (counter == 2)
            {Distance=2;
                Vector3 pos = transform.position;
                WaysStatic[3].gameObject.SetActive(true);
                Instantiate(WaysStatic[3].gameObject, pos + new Vector3(-195.6f, 0, 0), transform.rotation);
                counter++;
                index++;
            }
            else if (counter == 3)
            {
                Vector3 pos = transform.position;
                // On the wrap, element 0 is activated but element 1 is cloned, and Distance keeps
                // its last value of 2.
                index = 0;
                WaysStatic[index].gameObject.SetActive(true);
                Instantiate(WaysStatic[1].gameObject, pos + new Vector3(-195.6f, 0, 0), transform.rotation);
                counter = 0;
            }

        }
    }
}
