// Stand-in for UnityEngine.RaycastHit of the Unity engine, which is not rebuilt here.
namespace UnityEngine
{
    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
        public float distance { get; internal set; }
    }
}
