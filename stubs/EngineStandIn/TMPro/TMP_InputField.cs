// Stand-in for TextMeshPro's TMPro.TMP_InputField: a text box that text is typed into.
using UnityEngine;

namespace TMPro
{
    public class TMP_InputField : Component
    {
        public string text { get; set; } = "";

        /// <summary>
        /// Gives the field the keyboard's focus; with typed commands there is no focus to move.
        /// </summary>
        public void Select()
        {
        }
    }
}
