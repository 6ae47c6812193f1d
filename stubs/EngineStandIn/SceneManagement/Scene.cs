// Stand-in for UnityEngine.SceneManagement.Scene: one load of a scene, by name.
namespace UnityEngine.SceneManagement
{
    public class Scene
    {
        public string name { get; }

        public Scene(string name)
        {
            this.name = name;
        }
    }
}
