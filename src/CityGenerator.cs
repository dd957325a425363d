/*
 * Extends the road ahead of the player. Each road piece carries this trigger. When the player
 * enters it, a copy of the next prefab from the shared WaysStatic array is placed 180 units along
 * negative x from this piece. The static counter cycles 0 to 4, so pieces 1, 2, 3 and 4 are
 * spawned in turn, and the fifth trigger spawns piece 1 again and restarts the cycle.
 */
using UnityEngine;

/// <summary>
/// City Generator.
/// </summary>
public class CityGenerator : MonoBehaviour
{
    public float Distance;					// Total Distance

    public GameObject[] Ways;				// Generate Gameobject

    public static int counter;				/// Counting for Random 

    public static int index;				/// To Trigger 

    public static GameObject[] WaysStatic = null;

    /// <summary>
    /// Only the object named C1 publishes its Ways array and resets the counters; all other pieces,
    /// copies included, read these statics, so C1 must start before any trigger fires.
    /// </summary>
    void Start()
    {
        if (gameObject.name == "C1")
        {
            WaysStatic = Ways;
            counter = 0;
            index = 1;
        }
    }

    void OnTriggerEnter(Collider Hit)

    {

         if(Hit.tag.Contains("Player")){

             
            if (counter == 0)
            {
                Vector3 Position = transform.position;
                WaysStatic[1].gameObject.SetActive(true);
                // The source is activated before copying, so the new instance starts active.
                Instantiate(WaysStatic[1].gameObject, Position + new Vector3(-180, 0.0f, 0.0f),
                    transform.rotation);

               
                counter++;
                index++;
            }

            else if (counter == 1)
            {
                Vector3 Position = transform.position;
                WaysStatic[2].gameObject.SetActive(true);
                Instantiate(WaysStatic[2].gameObject, Position + new Vector3(-180, 0.0f, 0.0f),
                    transform.rotation);
                counter++;
                index++;
            }

            else if (counter == 2)
            {
                Vector3 Position = transform.position;
                WaysStatic[3].gameObject.SetActive(true);
                Instantiate(WaysStatic[3].gameObject, Position + new Vector3(-180, 0.0f, 0.0f),
                    transform.rotation);
               
                counter++;
                index++;

            }
            else if (counter == 3)
            {
                Vector3 Position = transform.position;
                WaysStatic[4].gameObject.SetActive(true);
                Instantiate(WaysStatic[4].gameObject, Position + new Vector3(-180, 0.0f, 0.0f),
                    transform.rotation);
               
                counter++;
                index++;

            } 
            else if (counter == 4)
            {
                Vector3 Position = transform.position;
                // At the end of the cycle index drops to 0 and entry 0 is activated while entry 1
                // is copied; WaysStatic needs at least five entries.
                index = 0;
                WaysStatic[index].gameObject.SetActive(true);
                Instantiate(WaysStatic[1].gameObject, Position + new Vector3(-180, 0.0f, 0.0f),
                    transform.rotation);
                counter = 0;
            }

        }
    }
}
