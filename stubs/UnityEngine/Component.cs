// Stand-in for Unity: the components the game's scripts and its scenes use.
using System.Collections;
using System.Linq;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(string type)
        {
            return gameObject.GetComponent(type);
        }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs the routine up to its first yield now; the frame loop resumes it.
        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.Resume(this, routine);
        }

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.Later(this, methodName, time);
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
    }

    public struct Bounds
    {
        public Vector3 extents;
    }

    // A sprite one unit a side: its bounds follow the transform's scale.
    public class Renderer : Component
    {
        public Bounds bounds
        {
            get
            {
                Vector3 scale = transform.localScale;
                return new Bounds { extents = new Vector3(scale.x / 2, scale.y / 2, scale.z / 2) };
            }
        }
    }

    // No sound device is driven: playing a clip makes no sound here.
    public class AudioSource : Behaviour
    {
        public void Play()
        {
        }
    }

    // A flat camera looking straight at the board: screen and world points are the same.
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get { return FindObjectsOfType<Camera>().FirstOrDefault(); }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return position;
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }
}
