// Stand-in for the Unity engine: a scene of GameObjects and their components.

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Only null counts as false in this stub, while Unity's operator also gives false for a
        /// destroyed object.
        /// </summary>
        public static implicit operator bool(Object o)
        {
            return o != null;
        }
    }

    public class MonoBehaviour : Object
    {
    }

    public class GameObject
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
        readonly string name;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return scene.FindLast(o => o.name == name);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : MonoBehaviour
        {
            return components.Find(c => c is T) as T;
        }
    }
}
