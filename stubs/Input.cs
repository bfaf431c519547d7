// Stand-in for the Unity engine's input, physics queries, application, time, prefs and log, which can't be had here.
// The host sets the input, what the pointer is over and the platform frame by frame; the rest is written as a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape,
        Home
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Ended
    }

    public enum RuntimePlatform
    {
        Android
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    public struct Touch
    {
        public Touch(TouchPhase phase, Vector2 position)
        {
            this.phase = phase;
            this.position = position;
        }

        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static Touch[] touches = new Touch[0];
        // Set by the host for one frame: Fire1 going down or up, and keys released.
        public static bool fire1Down;
        public static bool fire1Up;
        public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> keysReleased = new HashSet<KeyCode>();

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static bool GetButtonDown(string buttonName)
        {
            return buttonName == "Fire1" && fire1Down;
        }

        public static bool GetButtonUp(string buttonName)
        {
            return buttonName == "Fire1" && fire1Up;
        }

        public static bool GetKey(KeyCode key)
        {
            return keysHeld.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return keysReleased.Contains(key);
        }

        internal static void EndFrame()
        {
            fire1Down = false;
            fire1Up = false;
            touches = new Touch[0];
            keysReleased.Clear();
        }
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }

        public Vector3 origin;
        public Vector3 direction;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        // The collider under the pointer, set by the host.
        public static Collider underPointer;

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            if (underPointer == null || !underPointer.gameObject.inScene)
            {
                return false;
            }
            hitInfo.collider = underPointer;
            hitInfo.point = underPointer.transform.position;
            return true;
        }
    }

    public static class Application
    {
        // Set by the host.
        public static RuntimePlatform platform;

        // Takes effect at the end of the frame.
        public static void LoadLevel(string name)
        {
            PlayerLoop.levelToLoad = name;
        }

        public static void LoadLevel(int index)
        {
            LoadLevel(PlayerLoop.scenes[index]);
        }

        public static void OpenURL(string url)
        {
            PlayerLoop.Write("url: " + url);
        }

        public static void Quit()
        {
            PlayerLoop.Write("quit");
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
        public static float time;
    }

    // Kept in a plain text file, a key=value a line, so that they last from one run to the next as on the phone.
    public static class PlayerPrefs
    {
        public static string path = "playerprefs.txt";
        static Dictionary<string, int> values;
        static string loadedFrom;

        public static int GetInt(string key)
        {
            int value;
            return Values().TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values()[key] = value;
            File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
        }

        static Dictionary<string, int> Values()
        {
            if (loadedFrom != path)
            {
                values = new Dictionary<string, int>();
                if (File.Exists(path))
                {
                    foreach (string line in File.ReadAllLines(path).Where(l => l.Contains('=')))
                    {
                        int split = line.LastIndexOf('=');
                        values[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
                    }
                }
                loadedFrom = path;
            }
            return values;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            PlayerLoop.Write("log: " + message);
        }

        // Unity draws it in the editor's scene view only: nothing a player sees.
        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Coroutine
    {
    }
}
