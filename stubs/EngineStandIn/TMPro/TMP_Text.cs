// Stand-in for TextMeshPro's TMPro.TMP_Text: a label.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : Component
    {
        public string text { get; set; } = "";
    }
}
