// Stand-in for the Unity engine's components, which can't be had here: what a player would see or hear
// (a sound, an animation, a push on a body) is written as one line naming the object; physics is not rebuilt.
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();

        internal override void Cloned()
        {
            material = new Material { mainTexture = material.mainTexture };
        }
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        // The element's rectangle on the screen, in pixels.
        public Rect pixelInset;

        public bool HitTest(Vector3 screenPosition)
        {
            return pixelInset.Contains(screenPosition);
        }
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play()
        {
            PlayOneShot(clip);
        }

        public void PlayOneShot(AudioClip clip)
        {
            PlayerLoop.Write("sound: " + gameObject.name + " plays " + (clip == null ? "nothing" : clip.name));
        }
    }

    public class Animation : Behaviour
    {
        public void Play(string animation)
        {
            PlayerLoop.Write("animation: " + gameObject.name + " plays " + animation);
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class Collider : Component
    {
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force)
        {
            PlayerLoop.Write("force: " + gameObject.name + " pushed by " + force);
        }

        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            PlayerLoop.Write("explosion: " + gameObject.name + " pushed by " + explosionForce + " from " + explosionPosition);
        }
    }

    // What physics reports of a collision: the other object.
    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; private set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        // What the ray hits is the host's to say (Physics.underPointer): the scene's geometry is not rebuilt.
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(transform.position, new Vector3(0, 0, 1));
        }
    }
}
