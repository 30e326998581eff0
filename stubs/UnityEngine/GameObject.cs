// Stand-in for Unity's GameObject, Component, Transform, Behaviour and MonoBehaviour: the
// object tree, components and messages. The engine itself is not rebuilt.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; }

        public bool activeSelf { get; internal set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// *host*: a new active root object.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
        }

        internal void Attach(Component component)
        {
            component.owner = this;
            components.Add(component);
        }

        /// <summary>
        /// Activating wakes the components that are now active in the hierarchy; deactivating
        /// stops their coroutines.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) { PlayerLoop.Wake(this); }
            else { PlayerLoop.StopCoroutines(); }
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            Attach(component);
            PlayerLoop.Wake(this);
            return component;
        }

        /// <summary>
        /// *host*: calls the method on each component that has it, the most derived first.
        /// </summary>
        public void SendMessage(string methodName)
        {
            Send(methodName, new object[0]);
        }

        /// <summary>
        /// *host*: as SendMessage(name), passing the argument to a method that takes one.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            Send(methodName, new[] { value });
        }

        private void Send(string methodName, object[] args)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                PlayerLoop.Call(behaviour, methodName, args);
            }
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject => owner;

        public Transform transform => owner.transform;

        public override string name { get => owner.name; set => owner.name = value; }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }

        /// <summary>
        /// Looks on this object first, then through its children depth first.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            if (found != null) { return found; }
            foreach (Transform child in transform.children)
            {
                found = child.GetComponentInChildren<T>();
                if (found != null) { return found; }
            }
            return default;
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        private Transform parentTransform;

        public Vector3 localPosition;

        public Quaternion localRotation = Quaternion.identity;

        public Vector3 localScale = Vector3.one;

        public int childCount => children.Count;

        /// <summary>
        /// Setting the parent moves the object under it, keeping its world position.
        /// </summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                if (ReferenceEquals(value, parentTransform)) { return; }
                Vector3 world = position;
                SetParentRaw(value);
                position = world;
                PlayerLoop.Wake(gameObject);
            }
        }

        /// <summary>
        /// World position; rotation and scale are left out.
        /// </summary>
        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        internal void SetParentRaw(Transform value)
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// Finds a descendant by a path of names such as "a/b", inactive ones too.
        /// </summary>
        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string part in path.Split('/'))
            {
                found = found.children.FirstOrDefault(c => c.name == part);
                if (found == null) { return null; }
            }
            return found;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;

        internal bool started;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        /// <summary>
        /// Runs the routine to its first yield now, then on in the player loop.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.StartCoroutine(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            MethodInfo method = PlayerLoop.FindMethod(GetType(), methodName);
            PlayerLoop.StartCoroutine(this, (IEnumerator)method.Invoke(this, null), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            PlayerLoop.StopCoroutine(this, methodName);
        }
    }
}
