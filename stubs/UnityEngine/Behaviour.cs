// Stand-in for UnityEngine.Behaviour of the Unity engine, which is not rebuilt here: a component
// that can be switched off.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        public bool enabled = true;
    }
}
