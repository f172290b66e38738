// Stand-in for UnityEngine.Texture of the Unity engine, which is not rebuilt here.
namespace UnityEngine
{
    public class Texture : Object
    {
    }
}
