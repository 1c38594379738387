// Stand-in for the Unity engine, not the engine itself: the object model and life cycle that the
// game's scripts call, written from those calls. StandIn.cs holds the host's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        internal virtual bool IsDestroyed => false;

        // A destroyed object equals null, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.IsDestroyed, bNull = b is null || b.IsDestroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => o != null;

        // Disables the object and its children; from then on they equal null.
        public static void Destroy(GameObject gameObject)
        {
            // Destruction takes effect at once, so the object equals null straight after the call
            // and OnDisable runs through Refresh; Unity waits until the end of the current frame
            // and also sends OnDestroy.
            if (gameObject.IsDestroyed)
                return;
            gameObject.destroyed = true;
            gameObject.Refresh();
            StandIn.objects.RemoveAll(o => o.IsDestroyed);
        }

        public static void DontDestroyOnLoad(GameObject gameObject) => gameObject.kept = true;

        public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object =>
            StandIn.objects.Where(o => includeInactive || o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed, kept;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            StandIn.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && !IsDestroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal override bool IsDestroyed => destroyed || (transform?.parent != null && transform.parent.gameObject.IsDestroyed);
        internal bool IsKept => kept || (transform.parent != null && transform.parent.gameObject.IsKept);

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            Refresh();
        }

        internal void Refresh()
        {
            foreach (Behaviour behaviour in components.OfType<Behaviour>().ToList())
                behaviour.Refresh();
            foreach (Transform child in transform.children.ToList())
                child.gameObject.Refresh();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            (component as Behaviour)?.Refresh();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal override bool IsDestroyed => gameObject.IsDestroyed;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position { get; set; }
        public Vector3 eulerAngles { get; set; }
        public Transform parent { get; private set; }
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            gameObject.Refresh();
        }

        // Rotation is not applied to the move: the scripts only translate unrotated objects.
        public void Translate(Vector3 translation, Space relativeTo) => position += translation;

        /// <summary>
        /// Angles are added to the stored Euler angles as they stand, with no wrapping; Unity
        /// rotates by a quaternion and reads eulerAngles back within 0 to 360.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);
    }

    public enum Space { World, Self }

    // Receives the life cycle's messages, found by name, private ones too: Awake and OnEnable when its
    // object is first active, OnEnable/OnDisable as it is enabled and disabled, then Start, Update, OnGUI.
    public class Behaviour : Component
    {
        private bool _enabled = true;
        internal bool awoken, running, started;

        public bool enabled
        {
            get => _enabled;
            set { _enabled = value; Refresh(); }
        }

        internal void Refresh()
        {
            if (gameObject.activeInHierarchy && !awoken)
            {
                awoken = true;
                Send("Awake");
            }
            bool run = _enabled && gameObject.activeInHierarchy;
            if (run != running)
            {
                running = run;
                Send(run ? "OnEnable" : "OnDisable");
            }
        }

        internal void Send(string message)
        {
            for (Type type = GetType(); type != typeof(Behaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.CreateDelegate<Action>(this)();
                    return;
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs to the first yield now, then one step a frame after Update, while this behaviour runs.
        public void StartCoroutine(IEnumerator routine) => new StandIn.Coroutine(this, routine).Step();
    }

    public class DisallowMultipleComponent : Attribute
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        internal static float time;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
