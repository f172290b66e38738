// Stand-in for UnityEngine.Sprite of the Unity engine, which is not rebuilt here.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
