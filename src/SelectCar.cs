using UnityEngine;

/// <summary>
/// The car that Car_Unlock shows, 1 to 4: the car picked in the menu, which the picker counts from 0.
/// </summary>
public class SelectCar : MonoBehaviour {

    public static int SelectChingchiValue
    {
        get { return Button_Which_Show_Car_OneByOne.CarSelectedIndex + 1; }
    }
}
