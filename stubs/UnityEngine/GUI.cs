// Stand-in for UnityEngine.GUI of the Unity engine, which is not rebuilt here: the renderer is not
// rebuilt, so nothing is drawn.
namespace UnityEngine
{
    public static class GUI
    {
        public static Color color = new Color(1, 1, 1, 1);
        public static int depth;

        public static void DrawTexture(Rect position, Texture image)
        {
        }
    }
}
