// Stand-in for UnityEngine.Light of the Unity engine, which is not rebuilt here.
namespace UnityEngine
{
    public class Light : Behaviour
    {
        public float intensity = 1;
    }
}
