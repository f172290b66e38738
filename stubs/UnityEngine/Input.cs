// Stand-in for UnityEngine.Input of the Unity engine, which is not rebuilt here: what the host
// pressed for this frame (Host.Press, Host.Release, Host.Key).
namespace UnityEngine
{
    public static class Input
    {
        internal static bool pressed, held, released;
        internal static string key;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button) => button == 0 && pressed;
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonUp(int button) => button == 0 && released;
        public static bool GetKeyDown(string name) => key == name;
    }
}
