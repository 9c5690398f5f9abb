// Stand-in for the Unity engine, not the engine itself: the scene's objects and their components,
// with only the members that the scripts and the host example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        // False for null and for a destroyed object, as in `if (GameObject.Find(...))`.
        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            Engine.scene.Remove(obj as GameObject);
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        // Joins the scene now loaded.
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.scene.Add(this);
        }

        public Transform transform { get; }
        public string tag { get; set; }
        public bool active { get; set; } = true;

        // Inactive objects are not found.
        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(obj => obj.active && obj.name == name);

        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            (component as MonoBehaviour)?.Send("Awake");
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) => Console.WriteLine(message);

        public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);

        // The engine finds its messages (Awake, Start, Update, OnGUI, OnCollisionEnter) by name,
        // public or private.
        internal void Send(string message, params object[] args) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;

        // Moves along the object's own axes.
        public void Translate(Vector3 translation) => position += rotation * translation;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        // The clip now playing, or null once stopped.
        public string playing { get; private set; }

        public AnimationState this[string name]
        {
            get
            {
                states.TryAdd(name, new AnimationState());
                return states[name];
            }
        }

        public void Play(string animation) => playing = animation;

        public void Stop() => playing = null;
    }

    public class AnimationState
    {
        public float speed = 1;
    }

    public enum RigidbodyConstraints { None }

    public enum ForceMode { VelocityChange }

    // No physics runs here: the velocity only keeps what is added, and the host delivers collisions.
    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints { get; set; }
        public bool freezeRotation { get; set; }
        public bool useGravity { get; set; } = true;
        public Vector3 velocity { get; set; }

        // VelocityChange adds the vector as it is.
        public void AddForce(float x, float y, float z, ForceMode mode) => velocity += new Vector3(x, y, z);
    }

    public class Collision
    {
        // The component that was hit.
        public Component other { get; internal set; }
    }
}
