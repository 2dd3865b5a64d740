// Stand-in for the Unity engine: objects, components and transforms.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>A destroyed GameObject is removed at the end of the current frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null)
                Engine.destroyed.Add(obj);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public Collider collider => gameObject.GetComponent<Collider>();

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public Collider collider;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A new GameObject belongs to the loaded scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        internal T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
    }

    /// <summary>Nothing sets a parent, so position and localPosition are one value.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion localRotation = Quaternion.identity;

        public Vector3 localPosition
        {
            get => position;
            set => position = value;
        }

        /// <summary>Turns by the given degrees about the transform's own axes.</summary>
        public void Rotate(float x, float y, float z)
        {
            localRotation = localRotation * Quaternion.Euler(x, y, z);
        }
    }
}
