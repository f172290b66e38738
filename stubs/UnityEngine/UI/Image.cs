// Stand-in for UnityEngine.UI.Image of the Unity engine, which is not rebuilt here.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;

        public Color color = new Color(1, 1, 1, 1);

        /// <summary>Kept within 0 and 1.</summary>
        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp01(value); }
        }
    }
}
