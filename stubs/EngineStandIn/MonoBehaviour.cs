// Stand-in for UnityEngine.MonoBehaviour: the base of the project's scripts. The start calls
// their Start() as the engine does.
namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
    }
}
