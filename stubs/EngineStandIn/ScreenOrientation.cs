// Stand-in for UnityEngine.ScreenOrientation.
namespace UnityEngine
{
    public enum ScreenOrientation
    {
        AutoRotation,
        Portrait
    }
}
