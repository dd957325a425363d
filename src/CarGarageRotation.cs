/*
 * Drives a three-car garage selector: count indexes the parallel objectToMove and car_Acceleration
 * arrays, and each button handler hides the current car, puts it back at its entry pose, shows the
 * next one and starts moveRotationObject on it. Static flags tie it to the other garage scripts:
 * carArriving and CarForwardGarage.flag start a car's drive-in, CarRotates clears them when the
 * car reaches its trigger, and the coroutine then re-enables both buttons. Both handlers disable
 * the buttons first, so a new click waits until the arriving car stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CarGarageRotation : MonoBehaviour
 {
     /// <summary>
     /// Index 0 to 2 of the displayed car; both handlers wrap it around the three-entry arrays.
     /// </summary>
     public static int count;
     public static int car_number;
     public Button  leftbtn;
     public Button rightbtn;
     public static bool left;
     public static bool right;
     public Text UserScore;
     float userscore;
    public static bool carArriving=true;
     bool rotating = false;
    /// <summary>
    /// Parallel with car_Acceleration and indexed by count; both need at least three entries, since
    /// count reaches 2.
    /// </summary>
    public GameObject[] objectToMove;
    public GameObject[] car_Acceleration;
    public GameObject[] car_lock;
    // Start is called before the first frame update
    void Start()
     {
     // Shown with format "0", so a stored 1234.6 displays as 1235.
     userscore = PlayerPrefs.GetFloat("Score");
        UserScore.text = "" + userscore.ToString("0");
        GarageSoundSkid.carSkidSound = true;
        left = false;
         right = false;
         car_number = 0;
        carArriving = true;
         count = 0;
        // The first car turns toward yaw 240 over 4 seconds unless CarRotates clears carArriving
        // earlier.
        Quaternion endRotation = Quaternion.Euler(new Vector3(0, 240, 0));
        StartCoroutine(moveRotationObject(objectToMove[count], endRotation, 4));
    }

    public void buttonclick()
    {
        GarageTyre.tyreRotate = true;
        GarageSoundSkid.carSkidSound = true;
        rightbtn.interactable = false;
        leftbtn.interactable = false;
        CarForwardGarage.skidFlag = false;
        // Counts 0 and 1 step forward; for example, 1 becomes 2 and car3 is flagged, while count 2
        // falls to the wrap branch below.
        if (count >= 0 && count < 2)
        {
            carArriving = true;
            CarForwardGarage.flag = true;
            objectToMove[count].gameObject.SetActive(false);
            car_Acceleration[count].gameObject.SetActive(false);
            // Returning the hidden car to its entry pose lets it drive in again from the same spot
            // when it is selected later.
            objectToMove[count].gameObject.transform.position= new Vector3(-118, 18, 304);
            objectToMove[count].gameObject.transform.rotation = Quaternion.Euler(0, 66.82f, 0);
            count++;
            objectToMove[count].gameObject.SetActive(true);
            car_Acceleration[count].gameObject.SetActive(true);
            Quaternion endRotation = Quaternion.Euler(new Vector3(0, 240, 0));
            StartCoroutine(moveRotationObject(objectToMove[count], endRotation, 4));
            if (count == 1)
            {
                CarBuySystem.car2 = true;
                car_number = 1;
            }
            if (count == 2)
            {
                CarBuySystem.car3 = true;
                car_number = 2;
            }
        }
       
        else if (count == 2)
        {
            CarForwardGarage.flag = true;
            carArriving = true;
            objectToMove[count].gameObject.SetActive(false);
            car_Acceleration[count].gameObject.SetActive(false);
            objectToMove[count].gameObject.transform.position = new Vector3(-118, 18, 304);
            objectToMove[count].gameObject.transform.rotation = Quaternion.Euler(0, 66.82f, 0);
            // Wraps from the last car back to the first.
            count = 0;
            objectToMove[count].gameObject.SetActive(true);
            car_Acceleration[count].gameObject.SetActive(true);
            Quaternion endRotation = Quaternion.Euler(new Vector3(0, 240, 0));
            StartCoroutine(moveRotationObject(objectToMove[count], endRotation, 4));
            if (count == 0)
            {
                CarBuySystem.car1 = true;
                car_number = 0;
            }
        }

    }

    
    public void leftclick()
    {
        GarageTyre.tyreRotate = true;
        GarageSoundSkid.carSkidSound = true;
        rightbtn.interactable = false;
        leftbtn.interactable = false;
        CarForwardGarage.skidFlag = false;
        // && binds tighter than ||, so this holds for count 1 or 2 and steps back; for example, 1
        // becomes 0 with car1 flagged.
        if (count == 2 || count <= 2 && count != 0) 
        {
            carArriving = true;
            CarForwardGarage.flag = true;
            objectToMove[count].gameObject.SetActive(false);
            car_Acceleration[count].gameObject.SetActive(false);
            objectToMove[count].gameObject.transform.position = new Vector3(-118, 18,304);
             objectToMove[count].gameObject.transform.rotation = Quaternion.Euler(0, 66.82f, 0);
            count--;
            objectToMove[count].gameObject.SetActive(true);
            car_Acceleration[count].gameObject.SetActive(true);
            Quaternion endRotation = Quaternion.Euler(new Vector3(0, 240, 0));
            StartCoroutine(moveRotationObject(objectToMove[count], endRotation, 4));
            if (count == 1)
            {
                CarBuySystem.car2 = true;
                car_number = 1;
            }
            if (count == 2)
            {
                CarBuySystem.car3 = true;
                car_number = 2;
            }
            if (count == 0)
            {
                CarBuySystem.car1 = true;
                car_number = 0;
            }
        }
        else if (count == 0)
        {
            CarForwardGarage.flag = true;
            carArriving = true;
            objectToMove[count].gameObject.SetActive(false);
            car_Acceleration[count].gameObject.SetActive(false);
            objectToMove[count].gameObject.transform.position = new Vector3(-118, 18, 304);
            objectToMove[count].gameObject.transform.rotation = Quaternion.Euler(0, 66.82f, 0);
            // From the first car, left wraps to the last one at index 2.
            count = 2;
            objectToMove[count].gameObject.SetActive(true);
            car_Acceleration[count].gameObject.SetActive(true);
            Quaternion endRotation = Quaternion.Euler(new Vector3(0, 240, 0));
            StartCoroutine(moveRotationObject(objectToMove[count], endRotation, 4));
            if (count == 2)
            {
                CarBuySystem.car3 = true;
                car_number = 2;
            }
        }

    }

    IEnumerator moveRotationObject(GameObject gameObjectToMove, Quaternion newRot, float duration)
    {
        // Lerp always starts from the rotation captured here, so the fraction counter / duration
        // alone sets progress; at 2 s of 4 the car is halfway to newRot.
        Quaternion currentRot = gameObjectToMove.transform.rotation;
        float counter = 0f;
        

        // carArriving going false, which CarRotates sets on arrival, stops the turn early.
        while (counter < duration && carArriving)
        {
           
            counter += Time.deltaTime;
            gameObjectToMove.transform.rotation = Quaternion.Lerp(currentRot, newRot, counter / duration);
            yield return null;
        }
        // If the full duration elapses while carArriving is still true, the buttons stay disabled
        // here.
        if(carArriving == false)
        {
            GarageSoundSkid.carSkidSound = false;
            print("123456");
            rightbtn.interactable = true;
            leftbtn.interactable = true;
            yield return new WaitForSeconds(2.0f);
            
        }
      }
   
}
