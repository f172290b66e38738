// Stand-in for UnityEngine.Collider of the Unity engine, which is not rebuilt here.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }
}
