// Stand-in for UnityEngine.WaitForSeconds of the Unity engine, which is not rebuilt here: a
// coroutine goes on after that many seconds of scaled time.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
