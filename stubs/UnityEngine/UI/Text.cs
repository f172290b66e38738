// Stand-in for UnityEngine.UI.Text of the Unity engine, which is not rebuilt here.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
    }
}
