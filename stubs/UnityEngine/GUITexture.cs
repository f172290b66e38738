// Stand-in for UnityEngine.GUITexture of the Unity engine, which is not rebuilt here: a flat
// button image on the screen.
namespace UnityEngine
{
    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        /// <summary>The rectangle in pixels, from the point that transform.position gives in viewport units.</summary>
        public Rect pixelInset;

        /// <summary>True when the screen point lies inside the texture's rectangle.</summary>
        public bool HitTest(Vector3 screenPosition)
        {
            var left = transform.position.x * Screen.width + pixelInset.x;
            var bottom = transform.position.y * Screen.height + pixelInset.y;
            return screenPosition.x >= left && screenPosition.x < left + pixelInset.width
                && screenPosition.y >= bottom && screenPosition.y < bottom + pixelInset.height;
        }
    }
}
