// Stand-in for Realistic Car Controller's touch pedal (RCCUIController), an asset that no registry
// serves: fields only. The player's pedals are played by the host setting them; GasOrReversing is
// true while the gas or the reverse is held.
using UnityEngine;

public class RCCUIController : MonoBehaviour
{
    public bool pressing;
    public float input;
    public static bool GasOrReversing;
}
