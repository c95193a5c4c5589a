// Stand-in for TextMesh Pro (TMPro): the world-space TextMeshPro text. Nothing is drawn.
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : MaskableGraphic
    {
        public string text = "";
    }

    public class TextMeshPro : TMP_Text
    {
    }
}
