// Stand-in for Unity's UnityEngine.Object, the base of engine objects; an object reads as true when it is not null.
namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null);
    }
}

// Stand-ins for namespaces the scripts only import: Unity's scene management and the tween library.
// A namespace reaches another assembly only through a type in it.
namespace UnityEngine.SceneManagement
{
    class Placeholder
    {
    }
}

namespace DG.Tweening
{
    class Placeholder
    {
    }
}
