// Stand-in for UnityEngine.WaitForEndOfFrame of the Unity engine, which is not rebuilt here: a
// coroutine goes on after the frame's Update and OnGUI.
namespace UnityEngine
{
    public class WaitForEndOfFrame
    {
    }
}
