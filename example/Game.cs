// The example program: the host's part of Unity for the game's scripts. It starts in "mainmenu 1" (or the scene
// named as its argument), runs the stand-in's player loop at 60 frames a second of game time, and takes the
// player's input, a line at a time, from standard input. The tests call the same steps as methods.
using System;
using System.Globalization;
using UnityEngine;

public class Game
{
    public const float FrameTime = 1f / 60;
    GameObject pointed;

    public Game(string scene)
    {
        // Application.LoadLevel(int) indexes PlayerLoop.scenes, so index 0 of BuildOrder is
        // "mainmenu 1". The builder handed over is Scenes.Build, which creates a scene's objects
        // from its name.
        PlayerLoop.scenes = Scenes.BuildOrder;
        PlayerLoop.sceneBuilder = Scenes.Build;
        // Scripts such as crdit act on Escape only when the platform is Android.
        Application.platform = RuntimePlatform.Android;
        // The field is static and may still hold a collider from an earlier Game. While it is
        // null, Physics.Raycast reports no hit.
        Physics.underPointer = null;
        PlayerLoop.LoadScene(scene);
        // One frame runs at once, so the first command meets a scene that has already had a frame.
        Frame();
    }

    public static void Main(string[] args)
    {
        Game game = new Game(args.Length > 0 ? args[0] : Scenes.BuildOrder[0]);
        string line;
        // The loop runs until standard input ends, when ReadLine returns null.
        while ((line = Console.ReadLine()) != null)
        {
            game.Run(line);
        }
    }

    public void Run(string line)
    {
        // A blank line trims to one empty word and hits the empty case. Missing words raise
        // IndexOutOfRangeException, unknown names ArgumentException and bad numbers
        // FormatException, and the catch below prints each one instead of ending the loop.
        string[] words = line.Trim().Split(' ');
        try
        {
            switch (words[0])
            {
                case "point": Point(words[1]); break;
                case "down": Down(); break;
                case "up": Up(); break;
                // Enum.Parse ignores case, so "touch play began" gives TouchPhase.Began.
                case "touch": Touch(words[1], (TouchPhase)Enum.Parse(typeof(TouchPhase), words[2], true)); break;
                case "key": Key((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true)); break;
                case "collide": Collide(words[1], words[2]); break;
                case "move": Move(words[1], new Vector3(Number(words[2]), Number(words[3]), Number(words[4]))); break;
                case "wait": Wait(Number(words[1])); break;
                case "show": Console.WriteLine(Show(words[1])); break;
                case "": break;
                default: throw new ArgumentException("commands: point NAME, down, up, touch NAME began|moved|ended, key Escape|Home, collide NAME OTHER, move NAME X Y Z, wait SECONDS, show NAME");
            }
        }
        catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
        {
            Console.WriteLine(e.Message);
        }
    }

    // The pointer is over NAME: a raycast from the camera hits its collider.
    public void Point(string name)
    {
        GameObject target = Need(name);
        if (pointed != target)
        {
            // The old object gets OnMouseExit only while GameObject.Find by its name still returns
            // that very object.
            if (pointed != null && GameObject.Find(pointed.name) == pointed)
            {
                pointed.SendMessage("OnMouseExit", null, SendMessageOptions.DontRequireReceiver);
            }
            target.SendMessage("OnMouseEnter", null, SendMessageOptions.DontRequireReceiver);
        }
        pointed = target;
        // Physics.Raycast hands back this collider only while its object is in the scene. Pointing
        // again at the same object sends no messages but still sets it.
        Physics.underPointer = target.GetComponent<Collider>();
    }

    public void Down()
    {
        // Input.GetButtonDown("Fire1") reads this flag during the frame below.
        Input.fire1Down = true;
        Frame();
    }

    public void Up()
    {
        Input.fire1Up = true;
        // OnMouseUp goes out before the frame, under the same check as in Point.
        if (pointed != null && GameObject.Find(pointed.name) == pointed)
        {
            pointed.SendMessage("OnMouseUp", null, SendMessageOptions.DontRequireReceiver);
        }
        Frame();
    }

    // One frame with one touch at the centre of NAME's GUITexture.
    public void Touch(string name, TouchPhase phase)
    {
        GUITexture gui = Need(name).GetComponent<GUITexture>();
        if (gui == null)
        {
            throw new ArgumentException(name + " has no GUITexture to touch");
        }
        // The centre of pixelInset lies inside it, so HitTest succeeds there. For example, a
        // button at (100, 0, 100, 100) is touched at (150, 50).
        Input.touches = new[] { new UnityEngine.Touch(phase, gui.pixelInset.center) };
        Frame();
    }

    // One frame with the key held, the next with it released.
    public void Key(KeyCode key)
    {
        Input.keysHeld.Add(key);
        Frame();
        Input.keysHeld.Remove(key);
        Input.keysReleased.Add(key);
        Frame();
    }

    // NAME's behaviours get OnCollisionEnter with OTHER, as physics would report it.
    public void Collide(string name, string other)
    {
        // Both names are looked up before any message is sent, so an unknown OTHER sends nothing.
        Need(name).SendMessage("OnCollisionEnter", new Collision(Need(other)), SendMessageOptions.DontRequireReceiver);
        Frame();
    }

    public void Move(string name, Vector3 position)
    {
        // No frame runs here, so scripts see the new position only at the next frame some command
        // runs.
        Need(name).transform.position = position;
    }

    public void Wait(float seconds)
    {
        // Seconds become a rounded frame count: 0.5 gives 30 frames, 0.01 gives 0.6 and rounds to
        // 1, and zero or negative seconds run none.
        for (int frames = (int)Math.Round(seconds / FrameTime); frames > 0; frames--)
        {
            Frame();
        }
    }

    public string Show(string name)
    {
        GameObject target = Need(name);
        string line = name + ": position " + target.transform.position;
        // Each component found adds one part, so an object with none of them shows only its
        // position. Name prints "none" for a missing texture.
        Renderer renderer = target.GetComponent<Renderer>();
        if (renderer != null)
        {
            line += ", texture " + Name(renderer.material.mainTexture) + (renderer.enabled ? ", shown" : ", hidden");
        }
        GUITexture gui = target.GetComponent<GUITexture>();
        if (gui != null)
        {
            line += ", gui texture " + Name(gui.texture);
        }
        GUIText text = target.GetComponent<GUIText>();
        if (text != null)
        {
            line += ", text \"" + text.text + "\"";
        }
        Rigidbody body = target.GetComponent<Rigidbody>();
        if (body != null)
        {
            line += ", velocity " + body.velocity;
        }
        Light light = target.GetComponent<Light>();
        if (light != null)
        {
            // Invariant culture keeps the decimal point the same on any locale.
            line += ", intensity " + light.intensity.ToString(CultureInfo.InvariantCulture);
        }
        return line;
    }

    static void Frame()
    {
        PlayerLoop.Frame(FrameTime);
    }

    static GameObject Need(string name)
    {
        GameObject found = GameObject.Find(name);
        if (found == null)
        {
            // Run catches this exception, so an unknown name prints a message and the game goes
            // on.
            throw new ArgumentException("no object " + name + " in the scene");
        }
        return found;
    }

    static string Name(UnityEngine.Object obj)
    {
        return obj == null ? "none" : obj.name;
    }

    static float Number(string word)
    {
        // Invariant culture, so "1.5" parses as one and a half on any locale.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }
}
