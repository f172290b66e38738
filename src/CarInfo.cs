using UnityEngine;

public class CarInfo : MonoBehaviour {

    /// <summary>
    /// Cleared by the car picker's buttons.
    /// </summary>
    public static bool Up, Down;
}
