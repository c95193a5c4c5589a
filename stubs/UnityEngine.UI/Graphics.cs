// Stand-in for Unity's UI package (UnityEngine.UI): graphics (Image, RawImage, Text). Nothing is drawn.
namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;

        /// <summary>Unity sizes the rect to the sprite's pixels; nothing is drawn or laid out here.</summary>
        public void SetNativeSize()
        {
        }
    }

    public class RawImage : Graphic
    {
    }

    public class Text : Graphic
    {
        public string text = "";
    }
}
