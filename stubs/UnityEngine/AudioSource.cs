// Stand-in for UnityEngine.AudioSource of the Unity engine, which is not rebuilt here: no sound,
// only whether it plays.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
