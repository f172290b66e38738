/*
 * Runs a three-car carousel from a clickable GUITexture button. Each click moves a static counter
 * forward or back with wraparound over 0 to 2, clears the CarInfo Up and Down flags and plays the
 * click sound. It then shows only the matching car and stores its index in CarSelectedIndex.
 * Because the counter is static, every instance of this component moves the same value.
 */
using UnityEngine;

public class Button_Which_Show_Car_OneByOne : MonoBehaviour {

    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;

    /// <summary>
    /// Copied from CounterForCar whenever the shown car changes; it is static so other scripts can
    /// read the choice.
    /// </summary>
    public static int CarSelectedIndex;

    void Awake()
    {
        LockText.gameObject.SetActive(false);
        // Static fields keep their value across scene loads, so this reset makes the first car the
        // one shown when the object wakes.
        CounterForCar = 0;
        if (CounterForCar == 0)
        {
            CarSelectedIndex = 0;
            Car1.gameObject.transform.gameObject.SetActive(true);
            Car2.gameObject.transform.gameObject.SetActive(false);
            Car3.gameObject.transform.gameObject.SetActive(false);
        }
        else if (CounterForCar == 1)
        {
            CarSelectedIndex = 1;
            Car2.gameObject.transform.gameObject.SetActive(true);
            Car1.gameObject.transform.gameObject.SetActive(false);
            Car3.gameObject.transform.gameObject.SetActive(false);
        }

        else if (CounterForCar == 2)
        {
            CarSelectedIndex = 2;
            Car3.gameObject.transform.gameObject.SetActive(true);
            Car2.gameObject.transform.gameObject.SetActive(false);
            Car1.gameObject.transform.gameObject.SetActive(false);
        }
    }


	void Update () 
    {
	   // A click counts on press, and only when the pointer is inside this GUITexture according to
	   // HitTest.
	   if(Input.GetMouseButtonDown(0))
       {
           if(GetComponent<GUITexture>().HitTest(Input.mousePosition))
           {
                // An object named "NextButton" steps forward; any other name steps backward.
                if(gameObject.name == "NextButton")
                {

                    CarInfo.Up = false;
                    CarInfo.Down = false;
                    SoundEffectsHelper.Instance.ButtonClickSoundEffect();
                    // Forward wraps: 0 goes to 1, 1 goes to 2, and 2 goes back to 0.
                    if(CounterForCar < 2)
                    {
                        CounterForCar++;
                    }
                    else
                    {
                        CounterForCar = 0;
                    }
                }
                else
                {
                    CarInfo.Up = false;
                    CarInfo.Down = false;
                    SoundEffectsHelper.Instance.ButtonClickSoundEffect();
                    // Backward wraps the other way, so pressing previous on the first car (0)
                    // jumps to 2.
                    if(CounterForCar > 0)
                    {
                        CounterForCar--;
                    }
                    else
                    {
                        CounterForCar = 2;
                    }
                }

                // Each of the first three branches shows one car and hides the other two.
                if (CounterForCar == 0)
                {
                    LockText.gameObject.SetActive(false);
                    CarSelectedIndex = 0;
                    Car1.gameObject.transform.gameObject.SetActive(true);
                    Car2.gameObject.transform.gameObject.SetActive(false);
                    Car3.gameObject.transform.gameObject.SetActive(false);
                }
                else if (CounterForCar == 1)
                {
                    LockText.gameObject.SetActive(false);
                    CarSelectedIndex = 1;
                    Car2.gameObject.transform.gameObject.SetActive(true);
                    Car1.gameObject.transform.gameObject.SetActive(false);
                    Car3.gameObject.transform.gameObject.SetActive(false);
                }

                else if (CounterForCar == 2)
                {
                    LockText.gameObject.SetActive(false);
                    CarSelectedIndex = 2;
                    Car3.gameObject.transform.gameObject.SetActive(true);
                    Car2.gameObject.transform.gameObject.SetActive(false);
                    Car1.gameObject.transform.gameObject.SetActive(false);
                }
                else if (CounterForCar == 3)
                {
                    LockText.gameObject.SetActive(false);
                    CarSelectedIndex = 3;
                    Car2.gameObject.transform.gameObject.SetActive(false);
                    Car1.gameObject.transform.gameObject.SetActive(false);
                    Car3.gameObject.transform.gameObject.SetActive(false);
                }
           }
       }
	}

    /// <summary>
    /// Color is a struct returned by value, so it is read into a local, given alpha 0.2 and
    /// assigned back.
    /// </summary>
    void ChangeOpacity(GUITexture Obj)
    {
        Color temp = Obj.GetComponent<GUITexture>().color;
        temp.a = 0.2f;
        Obj.GetComponent<GUITexture>().color = temp;

    }

    public static int CounterForCar = 0;
    public GameObject LockText;

}
