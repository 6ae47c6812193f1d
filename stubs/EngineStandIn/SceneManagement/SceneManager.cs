// Stand-in for UnityEngine.SceneManagement.SceneManager: it only records which scene is active;
// the program running the scenes builds a new one whenever that changes.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        private static Scene activeScene;

        public static void LoadScene(string sceneName)
        {
            activeScene = new Scene(sceneName);
        }

        public static Scene GetActiveScene()
        {
            return activeScene;
        }
    }
}
