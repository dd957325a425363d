/*
 * When a collider whose tag contains "Player" enters this trigger, it stops the garage car's
 * forward drive, tyre spin and arrival turn, and shows the skid.
 */
using UnityEngine;

public class CarRotates : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnTriggerEnter(Collider col)
        {
        if (col.tag.Contains("Player"))
        {
            print("1122");
            CarForwardGarage.flag = false;
            GarageTyre.tyreRotate = false;
            CarGarageRotation.carArriving = false;
            CarForwardGarage.skidFlag = true;
            
        }

    }
}
