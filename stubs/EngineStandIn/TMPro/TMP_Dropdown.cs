// Stand-in for TextMeshPro's TMPro.TMP_Dropdown: a list of options and the index of the chosen one.
using System.Collections.Generic;
using UnityEngine;

namespace TMPro
{
    public class TMP_Dropdown : Component
    {
        public class OptionData
        {
            public string text { get; set; }
        }

        public List<OptionData> options { get; private set; } = new List<OptionData>();
        public int value { get; set; }

        public void ClearOptions()
        {
            options = new List<OptionData>();
            value = 0;
        }

        public void AddOptions(List<string> texts)
        {
            foreach (string text in texts)
            {
                options.Add(new OptionData { text = text });
            }
        }
    }
}
