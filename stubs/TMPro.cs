// Stand-in for TextMeshPro (TMPro): a label that keeps its text, colour and font size.
using UnityEngine;

namespace TMPro
{
    public class TextMeshPro : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
        public float fontSize = 36f;
    }
}
