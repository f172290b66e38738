/*
 * Shows the car picked through SelectCar.SelectChingchiValue at Start, but only when that car's
 * PlayerPrefs key is nonzero; otherwise the three cars keep their scene state.
 */
using UnityEngine;

public class Car_Unlock : MonoBehaviour {

    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;

    void Start()
    {
        // GetInt returns 0 for a missing key, so a car whose key was never written is not shown.
        if (PlayerPrefs.GetInt("Car1") != 0 && SelectCar.SelectChingchiValue == 1)
        {
            print("Car-----------------1");
            Car1.gameObject.SetActive(true);
            Car2.gameObject.SetActive(false);
            Car3.gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Car2") != 0 && SelectCar.SelectChingchiValue == 2)
        {
            print("Car-----------------2");
            Car1.gameObject.SetActive(false);
            Car2.gameObject.SetActive(true);
            Car3.gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Car3") != 0 && SelectCar.SelectChingchiValue == 3)
        {
            print("Car-----------------3");
            Car1.gameObject.SetActive(false);
            Car2.gameObject.SetActive(false);
            Car3.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Car4") != 0 && SelectCar.SelectChingchiValue == 4)
        {
            // Choice 4 with Car4 set hides all three cars.
            print("Car-----------------3");
            Car1.gameObject.SetActive(false);
            Car2.gameObject.SetActive(false);
            Car3.gameObject.SetActive(false);
        }
    }
}
