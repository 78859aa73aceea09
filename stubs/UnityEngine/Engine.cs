// Stand-in for the game engine's player loop (UnityEngine): the host builds levels through it and
// runs frames, and it sends the scripts' messages by name. It is not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>What the host calls: the level builder, the frames, the live objects.</summary>
    public static class Engine
    {
        public static Action<int> levelBuilder;
        public static bool quit;
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroying = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static List<GameObject> unloading;
        static int levelToLoad = -1;
        static int frame;
        static int levelFrame;

        /// <summary>Clears every object and all engine state, as a fresh start of the player.</summary>
        public static void Reset()
        {
            objects.Clear();
            destroying.Clear();
            coroutines.Clear();
            unloading = null;
            levelToLoad = -1;
            frame = 0;
            quit = false;
            Time.time = Time.timeSinceLevelLoad = 0;
            Input.pressed.Clear();
            Input.axes.Clear();
            Input.inputString = string.Empty;
            Physics.underPointer = null;
            GUI.labels.Clear();
            Screen.fullScreen = false;
            Application.platform = RuntimePlatform.LinuxPlayer;
            Application.absoluteURL = string.Empty;
        }

        /// <summary>Takes an object the host made out of the level, to be instantiated later.</summary>
        public static GameObject Prefab(GameObject prefab)
        {
            Remove(prefab);
            return prefab;
        }

        public static void Frame()
        {
            frame++;
            Time.time = frame * Time.deltaTime;
            Time.timeSinceLevelLoad = (frame - levelFrame) * Time.deltaTime;
            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            Send(behaviours, "Update");
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (!objects.Contains(coroutine.owner.gameObject))
                {
                    coroutines.Remove(coroutine);
                }
                else if (frame >= coroutine.resumeFrame && Time.time >= coroutine.resumeTime)
                {
                    Step(coroutine);
                }
            }
            Send(behaviours, "LateUpdate");
            GUI.labels.Clear();
            Send(behaviours, "OnGUI");
            destroying.ForEach(Remove);
            destroying.Clear();
            if (levelToLoad >= 0)
            {
                Load(levelToLoad);
            }
            Input.pressed.Clear();
            Input.inputString = string.Empty;
        }

        /// <summary>Destroys what was live at the request and is not kept, then builds the level.</summary>
        public static void Load(int level)
        {
            foreach (GameObject old in unloading ?? objects.ToList())
            {
                if (!old.kept)
                {
                    Remove(old);
                }
            }
            unloading = null;
            levelToLoad = -1;
            levelFrame = frame;
            Time.timeSinceLevelLoad = 0;
            Application.loadedLevel = level;
            Console.WriteLine("level " + level + " loaded");
            List<GameObject> kept = objects.ToList();
            levelBuilder(level);
            AwakenNew();
            Send(kept.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList(), "OnLevelWasLoaded", level);
        }

        internal static void RequestLoad(int level)
        {
            levelToLoad = level;
            unloading = objects.ToList();
        }

        /// <summary>Brings new objects to life: Main, then Awake, and sounds that play on awake.</summary>
        internal static void AwakenNew()
        {
            foreach (GameObject made in objects.Where(o => !o.awake).ToList())
            {
                made.awake = true;
                foreach (Component component in made.components.ToList())
                {
                    if (component is AudioSource source && source.playOnAwake && source.clip != null)
                    {
                        source.Play();
                    }
                    Send(component, "Main");
                    Send(component, "Awake");
                }
            }
        }

        static void Remove(GameObject gone)
        {
            objects.Remove(gone);
            gone.transform.children.ForEach(child => Remove(child.gameObject));
        }

        static void Send(List<MonoBehaviour> behaviours, string message, params object[] args)
        {
            behaviours.ForEach(behaviour => Send(behaviour, message, args));
        }

        /// <summary>Calls the script's public method of that name, if it has one, with as many of the
        /// arguments as it takes; a returned IEnumerator runs as a coroutine. Errors are printed.</summary>
        public static void Send(Component target, string message, params object[] args)
        {
            MethodInfo method = target is MonoBehaviour ? target.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.Instance) : null;
            if (method == null)
            {
                return;
            }
            try
            {
                if (method.Invoke(target, args.Take(method.GetParameters().Length).ToArray()) is IEnumerator routine)
                {
                    StartCoroutine((MonoBehaviour) target, routine);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(target.GetType().Name + "." + message + ": " + e.GetBaseException().Message);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        /// <summary>Runs the coroutine to its next yield: a WaitForSeconds goes on when that time has
        /// passed, anything else on the next frame.</summary>
        static void Step(Coroutine coroutine)
        {
            try
            {
                if (coroutine.routine.MoveNext())
                {
                    coroutine.resumeFrame = frame + 1;
                    coroutine.resumeTime = coroutine.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
                    return;
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(coroutine.owner.GetType().Name + " coroutine: " + e.GetBaseException().Message);
            }
            coroutines.Remove(coroutine);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float deltaTime => 0.02f;
        public static float time { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        WindowsWebPlayer,
        OSXWebPlayer
    }

    public static class Application
    {
        public static RuntimePlatform platform;
        public static string absoluteURL;

        public static int loadedLevel { get; internal set; }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            Engine.RequestLoad(index);
        }

        public static void Quit()
        {
            Engine.quit = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }
    }

    public static class Screen
    {
        public static int width = 1024;
        public static int height = 768;
        public static bool fullScreen;
    }
}
