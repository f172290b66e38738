// Stand-in for Realistic Car Controller's car (RCCCarControllerV2), an asset that no registry
// serves: the fields that the game's scripts set. The car physics is not rebuilt.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool steeringWheelControl;
    public static bool RunSound, CarStop;
}
