// Stand-in for the Unity engine's objects and components, not Unity's code: only the members the
// game's scripts call, plus new GameObject(name), AddComponent<T>() and LineRenderer.GetPosition for
// the start and the tests. No rendering, gravity or hierarchy.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // The object leaves the scene at the end of the frame.
        public static void Destroy(GameObject obj) { Engine.doomed.Add(obj); }

        // A copy in the scene, with copies of the original's components and their field values.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)");
            foreach (var c in original.components.Where(c => !(c is Transform)))
                copy.components.Add(c.CopyTo(copy));
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene) Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

        public Component GetComponent(System.Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

        public void SetActive(bool value) { activeSelf = value; }

        // Only active objects of the scene are found.
        public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name); }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        internal Component CopyTo(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            var b = c as MonoBehaviour;
            if (b != null) b.started = false;
            return c;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Calls the method by name, first after time seconds, then every repeatRate seconds.
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.InvokeRepeating(this, methodName, time, repeatRate); }

        public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
    }

    // Mass 1: a force changes the velocity by force x deltaTime.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime);
        }
    }

    // A circle around its object.
    public class Collider2D : Component
    {
        public float radius = 0.5f;
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class LineRenderer : Component
    {
        Vector3 start, end;

        public void SetPosition(int index, Vector3 position)
        {
            if (index == 0) start = position; else end = position;
        }

        public Vector3 GetPosition(int index) { return index == 0 ? start : end; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}

// Imported by Claw.cs and MovmentChar.cs; they use nothing from it.
namespace UnityEngine.SocialPlatforms.Impl { }
