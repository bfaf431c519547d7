// Stand-in for the Unity engine (UnityEngine.dll), which can't be had here: UnityEngine.Object, GameObject,
// Component, Behaviour, MonoBehaviour and Transform, as one plain scene of objects for the game's scripts.
// It holds only what src/ calls and what the example program needs to build scenes and drive them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Has no == override in this stub, so an object stays non-null after Destroy; Unity's Object
    /// compares equal to null once destroyed.
    /// </summary>
    public class Object
    {
        public string name;

        // Copies the object (or a component's whole object) with its components and children to the given place;
        // references inside the copy point at the copy, as Unity does.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject copy = source.Copy(copies);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Object made in copies.Values)
            {
                made.Remap(copies);
            }
            copy.Enter();
            return (T)copies[original];
        }

        public static void Destroy(Object obj)
        {
            PlayerLoop.Destroy(obj);
        }

        public static void DestroyObject(Object obj)
        {
            Destroy(obj);
        }

        /// <summary>
        /// MemberwiseClone copies every field, private and unserialized ones too, and shares any
        /// list not remapped later; Unity's Instantiate carries only serialized fields into the
        /// copy.
        /// </summary>
        internal Object Clone()
        {
            return (Object)MemberwiseClone();
        }

        internal virtual void Remap(Dictionary<Object, Object> copies)
        {
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal List<Component> components = new List<Component>();
        internal bool inScene;

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene)
            {
                Enter();
            }
        }

        public Transform transform { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>
        /// The new behaviour is not woken here, so its Awake waits for the next PlayerLoop.Frame;
        /// Unity calls Awake inside AddComponent on an active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            PlayerLoop.Send(this, methodName, value, options);
        }

        /// <summary>
        /// Matches the whole name only; Unity's Find also takes a path with slashes.
        /// </summary>
        public static GameObject Find(string name)
        {
            return PlayerLoop.objects.FirstOrDefault(o => o.name == name);
        }

        /// <summary>
        /// A tag nobody uses gives an empty array in this stub, unlike Unity, which throws for a
        /// tag that is not defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return PlayerLoop.objects.Where(o => o.tag == tag).ToArray();
        }

        internal GameObject Copy(Dictionary<Object, Object> copies)
        {
            GameObject copy = (GameObject)Clone();
            copies[this] = copy;
            copy.inScene = false;
            copy.components = new List<Component>();
            foreach (Component component in components)
            {
                Component made = (Component)component.Clone();
                made.gameObject = copy;
                made.Cloned();
                copy.components.Add(made);
                copies[component] = made;
            }
            copy.transform = (Transform)copies[transform];
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy(copies).transform.Attach(copy.transform);
            }
            return copy;
        }

        // Puts the object and its children into the scene; behaviours added to a scene object wake up.
        internal void Enter()
        {
            inScene = true;
            PlayerLoop.objects.Add(this);
            foreach (Transform child in transform.children)
            {
                child.gameObject.Enter();
            }
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                PlayerLoop.Awake(behaviour);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual void Cloned()
        {
        }

        internal override void Remap(Dictionary<Object, Object> copies)
        {
            for (System.Type type = GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Object copy;
                    object value = field.GetValue(this);
                    if (value is Object && copies.TryGetValue((Object)value, out copy))
                    {
                        field.SetValue(this, copy);
                    }
                    else if (value is Object[])
                    {
                        Object[] items = (Object[])((Object[])value).Clone();
                        for (int i = 0; i < items.Length; i++)
                        {
                            if (items[i] != null && copies.TryGetValue(items[i], out copy))
                            {
                                items[i] = copy;
                            }
                        }
                        field.SetValue(this, items);
                    }
                }
            }
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field in this stub: setting it sends no OnEnable or OnDisable, which Unity does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return PlayerLoop.StartCoroutine(this, routine);
        }

        public void Invoke(string methodName, float time)
        {
            StartCoroutine(PlayerLoop.Invoking(this, methodName, time));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        internal override void Cloned()
        {
            awoken = false;
            started = false;
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

        /// <summary>
        /// Adds the parent's position only, ignoring its rotation and localScale, which Unity's
        /// world position takes in.
        /// </summary>
        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Quaternion rotation
        {
            get { return Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
            set { eulerAngles = value.eulerAngles; }
        }

        // Setting the parent keeps the world position, as in Unity.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                Attach(value);
                position = world;
            }
        }

        /// <summary>
        /// Adds the angles component by component; Unity turns the transform by them in local
        /// space.
        /// </summary>
        public void Rotate(Vector3 eulers)
        {
            eulerAngles = eulerAngles + eulers;
        }

        public void DetachChildren()
        {
            foreach (Transform child in children.ToArray())
            {
                child.parent = null;
            }
        }

        internal void Attach(Transform parent)
        {
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
        }

        internal override void Cloned()
        {
            parentTransform = null;
            children = new List<Transform>();
        }
    }
}
