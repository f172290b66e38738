// Stand-in for UnityEngine.Time of the Unity engine, which is not rebuilt here.
namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>The frame's length (Host.FrameLength), scaled.</summary>
        public static float deltaTime => Host.FrameLength * timeScale;
    }
}
