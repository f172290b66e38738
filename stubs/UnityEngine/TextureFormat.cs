// Stand-in for UnityEngine.TextureFormat of the Unity engine, which is not rebuilt here.
namespace UnityEngine
{
    public enum TextureFormat
    {
        RGB24 = 3
    }
}
