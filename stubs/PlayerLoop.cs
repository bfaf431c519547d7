// Stand-in for the Unity engine's player loop, which can't be had here: one current scene, frames that wake,
// start and update the behaviours, coroutines and Invoke in scaled time, SendMessage, Destroy and level loads
// at the end of the frame. The example program (the host) builds the scenes and calls Frame with its input set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        // Builds the named scene's objects; the host's part, as Unity's scene files are.
        public static Action<string> sceneBuilder;
        // The scenes in build order, for Application.LoadLevel by index.
        public static string[] scenes = new string[0];

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static string levelToLoad;
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static int frameCount;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int wakeFrame;
            public float wakeTime;
        }

        // An object outside the scene, as a prefab is: GameObject.Find doesn't see it and its behaviours don't run.
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, false);
        }

        public static void LoadScene(string name)
        {
            levelToLoad = null;
            foreach (GameObject obj in objects)
            {
                obj.inScene = false;
            }
            objects.Clear();
            doomed.Clear();
            routines.Clear();
            sceneBuilder(name);
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                Awake(behaviour);
            }
        }

        public static void Frame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> behaviours = Behaviours();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                Awake(behaviour);
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started && behaviour.enabled && Alive(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start", null);
                }
            }
            // Each frame runs FixedUpdate once, with the frame's deltaTime, then Update;
            // LateUpdate and OnGUI are never called, whereas Unity runs FixedUpdate on its fixed
            // step and LateUpdate after Update.
            foreach (string message in new[] { "FixedUpdate", "Update" })
            {
                foreach (MonoBehaviour behaviour in behaviours)
                {
                    if (behaviour.started && behaviour.enabled && Alive(behaviour))
                    {
                        Call(behaviour, message, null);
                    }
                }
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (!Alive(routine.owner))
                {
                    routines.Remove(routine);
                }
                else if (frameCount >= routine.wakeFrame && Time.time >= routine.wakeTime)
                {
                    Step(routine);
                }
            }
            foreach (Object obj in doomed.ToArray())
            {
                Remove(obj);
            }
            doomed.Clear();
            Input.EndFrame();
            if (levelToLoad != null)
            {
                LoadScene(levelToLoad);
            }
        }

        // What a player would see or hear and this machine can't show: one line on standard output.
        internal static void Write(string line)
        {
            Console.Out.WriteLine(line);
        }

        internal static void Awake(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake", null);
            }
        }

        internal static void Destroy(Object obj)
        {
            doomed.Add(obj);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
            return new Coroutine();
        }

        internal static IEnumerator Invoking(MonoBehaviour owner, string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Call(owner, methodName, null);
        }

        // Calls the named method, public or not, on each behaviour of the object; one that returns IEnumerator runs as a coroutine.
        internal static void Send(GameObject target, string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToArray())
            {
                received |= Call(behaviour, methodName, value);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Write("SendMessage " + methodName + " has no receiver! (" + target.name + ")");
            }
        }

        static bool Call(MonoBehaviour behaviour, string methodName, object value)
        {
            MethodInfo method = Method(behaviour.GetType(), methodName, value == null ? 0 : 1);
            if (method == null)
            {
                return false;
            }
            try
            {
                IEnumerator routine = method.Invoke(behaviour, value == null ? null : new[] { value }) as IEnumerator;
                if (routine != null)
                {
                    StartCoroutine(behaviour, routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Write("exception in " + behaviour.gameObject.name + "." + methodName + ": " + e.InnerException);
            }
            return true;
        }

        static MethodInfo Method(Type type, string methodName, int parameters)
        {
            string key = type.FullName + "." + methodName + "/" + parameters;
            MethodInfo found;
            if (!methods.TryGetValue(key, out found))
            {
                for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == parameters);
                }
                methods[key] = found;
            }
            return found;
        }

        static void Step(Routine routine)
        {
            bool more;
            try
            {
                more = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Write("exception in " + routine.owner.gameObject.name + " coroutine: " + e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            // Anything yielded other than WaitForSeconds, a Coroutine included, waits one frame
            // only; in Unity, yielding a started coroutine waits until that coroutine ends.
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.wakeFrame = frameCount + 1;
            routine.wakeTime = wait == null ? 0 : Time.time + wait.seconds;
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Alive(Component component)
        {
            return component.gameObject.inScene && component.gameObject.components.Contains(component);
        }

        /// <summary>
        /// No OnDisable or OnDestroy message is sent here, unlike Unity.
        /// </summary>
        static void Remove(Object obj)
        {
            GameObject gone = obj as GameObject;
            if (gone == null)
            {
                Component component = (Component)obj;
                component.gameObject.components.Remove(component);
                return;
            }
            gone.transform.parent = null;
            foreach (Transform child in gone.transform.children.ToArray())
            {
                Remove(child.gameObject);
            }
            gone.inScene = false;
            objects.Remove(gone);
        }
    }
}
