/*
 * Chains forest segments: the object named F1 shares its Ways array and resets counter in Start,
 * then each entry by a collider whose tag contains Player clones the next segment 142 units along
 * negative x, cycling counter 0 to 3. These statics are separate from those of Waygenerator, and
 * the Distance field is neither read nor written here.
 */
using UnityEngine;
public class forestGenerator : MonoBehaviour
{
    /// <summary>
    /// Indexed 0 to 3, so F1's Ways needs at least four entries.
    /// </summary>
    public static  GameObject[] WaysStatic = null;
    public GameObject[] Ways;
    public static int counter;
    public static int index;
    public float Distance;
    void Start()
    {
        if (this.gameObject.name=="F1")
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
                Instantiate(WaysStatic[1].gameObject, pos + new Vector3(-142.0f, 0, 0), transform.rotation);
                counter++;
                index++;
            }
            else if (counter == 1)
            {
                Vector3 pos = transform.position;
                WaysStatic[2].gameObject.SetActive(true);
                Instantiate(WaysStatic[2].gameObject, pos + new Vector3(-142.0f, 0, 0), transform.rotation);
                counter++;
                index++;

            }
            else if (counter == 2)
            {
                Vector3 pos = transform.position;
                WaysStatic[3].gameObject.SetActive(true);
                Instantiate(WaysStatic[3].gameObject, pos + new Vector3(-142.0f, 0, 0), transform.rotation);
                counter++;
                index++;
            }
            else if (counter == 3)
            {
                Vector3 pos = transform.position;
                index = 0;
                WaysStatic[index].gameObject.SetActive(true);
                // The wrap clones element 1, not the activated element 0, and uses a 140-unit
                // offset instead of 142.
                Instantiate(WaysStatic[1].gameObject, pos + new Vector3(-140.0f, 0, 0), transform.rotation);
                counter = 0;
            }

        }
    }
}
