using UnityEngine;

public class PointsCollection : MonoBehaviour {

    /// <summary>
    /// Cleared by InsertingFuel when the car leaves the pump.
    /// </summary>
    public static bool Brake;
}
