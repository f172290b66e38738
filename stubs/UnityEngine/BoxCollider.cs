// Stand-in for UnityEngine.BoxCollider of the Unity engine, which is not rebuilt here: a box
// around the object's position, along the world axes, that Physics.Raycast hits.
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }
}
