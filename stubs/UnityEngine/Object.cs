// Stand-in for UnityEngine.Object of the Unity engine, which is not rebuilt here: the base of what
// a scene holds, with Destroy and Instantiate.
namespace UnityEngine
{
    public class Object
    {
        /// <summary>Removes a GameObject (with its children) or a component at the end of the frame; an asset such as a texture has nothing to free here.</summary>
        public static void Destroy(Object obj)
        {
            Host.destroyed.Add(obj);
        }

        /// <summary>A copy of the GameObject and its components, awake and started anew.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.SetActive(source.activeSelf);
            foreach (var component in source.components)
            {
                if (!(component is Transform))
                {
                    copy.components.Add(component.CopyTo(copy));
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }
}
