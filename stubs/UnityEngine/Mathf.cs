// Stand-in for UnityEngine.Mathf of the Unity engine, which is not rebuilt here.
namespace UnityEngine
{
    public static class Mathf
    {
        public static float Clamp01(float value)
        {
            return value < 0 ? 0 : value > 1 ? 1 : value;
        }
    }
}
