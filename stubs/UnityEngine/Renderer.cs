// Stand-in for UnityEngine.Renderer of the Unity engine, which is not rebuilt here: no drawing,
// only whether a camera sees it, which Host.SetVisible changes.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool isVisible { get; internal set; }
    }
}
