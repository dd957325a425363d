/*
 * Whenever starHit is set, shows Mistars, clears the flag at once so it fires once per hit, and
 * hides Mistars again 0.45 seconds later through OFF.
 */
using UnityEngine;

public class CarStarActive : MonoBehaviour
{
    public static bool starHit;
    public GameObject Mistars;
    void Start()
    {
        starHit = false;
        
    }

    // Update is called once per frame
    void Update()
    {
        if (starHit == true)
        {
            Mistars.gameObject.SetActive(true);
            starHit = false;
            Invoke("OFF", 0.45f);
        }
    }
    public void OFF()
    {
        Mistars.gameObject.SetActive(false);
    }
}
