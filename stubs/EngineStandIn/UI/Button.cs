// Stand-in for UnityEngine.UI.Button: its label is a TMP_Text child, and its clicks come from
// the program running the scenes.
namespace UnityEngine.UI
{
    public class Button : Component
    {
    }
}
