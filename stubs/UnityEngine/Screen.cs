// Stand-in for UnityEngine.Screen of the Unity engine, which is not rebuilt here: its size is set
// by Host.SetScreen.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; internal set; }
        public static int height { get; internal set; }
    }
}
