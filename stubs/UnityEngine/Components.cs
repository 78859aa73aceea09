// Stand-in for the game engine's built-in components (UnityEngine), written from what the game's
// scripts and the example host call. Nothing is drawn, heard or simulated beyond what is written here.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Forces change velocity and spin; no gravity, collisions or drag are simulated.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public bool isKinematic;
        public bool useGravity = true;
        public bool freezeRotation;

        public void AddForce(Vector3 force)
        {
            if (!isKinematic)
            {
                velocity = velocity + force * Time.deltaTime;
            }
        }

        public void AddForceAtPosition(Vector3 force, Vector3 position)
        {
            if (!isKinematic)
            {
                velocity = velocity + force * Time.deltaTime;
                angularVelocity = angularVelocity + Vector3.Cross(position - transform.position, force) * Time.deltaTime;
            }
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    /// <summary>A placeholder clip: a name and a length, no sound.</summary>
    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool playOnAwake = true;
        float playedAt = float.NegativeInfinity;

        public bool isPlaying => clip != null && Time.time < playedAt + clip.length;

        public void Play()
        {
            playedAt = Time.time;
        }
    }

    public class TextMesh : Component
    {
        public string text = string.Empty;
    }

    /// <summary>Remembers what it was told to play.</summary>
    public class Animation : Component
    {
        public string playing;

        public void Play()
        {
            playing = "default";
        }

        public void CrossFade(string animation)
        {
            playing = animation;
        }
    }

    public class Camera : Component
    {
        public static Camera main => GameObject.Find("Main Camera")?.GetComponent<Camera>();

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = transform.position, direction = transform.rotation * Vector3.forward };
        }
    }

    public class Texture : Object
    {
    }

    public class GUIStyle
    {
    }

    /// <summary>Labels are kept for the host to print; textures have nothing to draw on.</summary>
    public static class GUI
    {
        public static readonly List<string> labels = new List<string>();

        public static void Label(Rect position, string text, GUIStyle style)
        {
            labels.Add(text);
        }

        public static void DrawTexture(Rect position, Texture image)
        {
        }
    }
}
