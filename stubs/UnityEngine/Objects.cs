// Stand-in for the Unity engine (UnityEngine.dll), not a rebuild: the object model the scripts use
// (Object with Unity's fake null, GameObject, Component, Behaviour, MonoBehaviour, Transform).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        static bool Dead(Object o) => ReferenceEquals(o, null) || o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool deadA = Dead(a), deadB = Dead(b);
            return deadA || deadB ? deadA && deadB : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => !Dead(o);

        public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;

        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        public override string ToString() => Dead(this) ? "null" : name + " (" + GetType().FullName + ")";

        public static void Destroy(Object target)
        {
            // This destroys at once, whereas Unity only marks the object and destroys it after the
            // current Update loop, so there the target stays usable until then.
            if (!Dead(target)) Engine.Destroy(target);
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool activeSelf = true;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        /// <summary>Setting it switches the object on or off; reading it says whether it and every
        /// parent are on.</summary>
        public bool active
        {
            get => activeSelf && (transform.parent == null || transform.parent.gameObject.active);
            set => activeSelf = value;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public Component GetComponent(Type type) =>
            components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));

        public Component GetComponent(string type) =>
            components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Engine.Added(component);
            return component;
        }

        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                received |= Engine.Call(behaviour, methodName, value);
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>A name, or a path of names ("frog/skeleton/femur") ending at the object, among
        /// active objects.</summary>
        public static GameObject Find(string path)
        {
            var names = path.Split('/');
            return Engine.Live().FirstOrDefault(o => o.active && Matches(o.transform, names));
        }

        static bool Matches(Transform t, string[] names)
        {
            for (int i = names.Length - 1; i >= 0; i--, t = t.parent)
                if (t == null || t.gameObject.name != names[i]) return false;
            return true;
        }

        public static GameObject FindWithTag(string tag) => Engine.Live().FirstOrDefault(o => o.active && o.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.Live().Where(o => o.active && o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Component GetComponent(string type) => gameObject.GetComponent(type);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) => Debug.Log(message);

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void StartCoroutine(string methodName) => Engine.StartCoroutine(this, (IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null));

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
    }

    /// <summary>As in Unity, a child keeps its local position and rotation; its world position and
    /// rotation follow its parent's. Setting the parent keeps the world position and rotation.</summary>
    public sealed class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        Transform parentTransform;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                var (worldPosition, worldRotation) = (position, rotation);
                parentTransform = value;
                (position, rotation) = (worldPosition, worldRotation);
            }
        }

        public Vector3 position
        {
            // This ignores localScale and the parents' scale, which Unity applies to a child's
            // world position.
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 eulerAngles => rotation.eulerAngles;

        /// <summary>Moves along relativeTo's axes.</summary>
        public void Translate(Vector3 translation, Transform relativeTo) => position += relativeTo.rotation * translation;
    }
}
