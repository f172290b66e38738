// Stand-in for UnityEngine.GUIText of the Unity engine, which is not rebuilt here.
namespace UnityEngine
{
    public class GUIText : Behaviour
    {
        public int fontSize;
    }
}
