// Stand-in for UnityEngine.Screen: only the orientation the app asks for.
namespace UnityEngine
{
    public static class Screen
    {
        public static ScreenOrientation orientation = ScreenOrientation.AutoRotation;
    }
}
