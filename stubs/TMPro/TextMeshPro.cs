// Stand-in for TextMesh Pro (TMPro): the world-space TextMeshPro text. Nothing is drawn.
using UnityEngine.UI;

namespace TMPro
{
    public class TextMeshPro : Graphic
    {
        public string text = "";
    }
}
