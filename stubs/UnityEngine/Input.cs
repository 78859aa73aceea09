// Stand-in for the game engine's input, picking, save and web classes (UnityEngine): the host sets
// the input for the next frame and what lies under the pointer. It is not the engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
    public enum KeyCode
    {
        Mouse0,
        Escape,
        C,
        F,
        M,
        LeftControl
    }

    public static class Input
    {
        /// <summary>Keys the host presses and releases within the next frame.</summary>
        public static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static string inputString = string.Empty;
        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        public static bool GetKey(KeyCode key) => pressed.Contains(key);
        public static bool GetKeyUp(KeyCode key) => pressed.Contains(key);

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0f;
        }
    }

    public static class Physics
    {
        /// <summary>The collider the host has put under the pointer.</summary>
        public static Collider underPointer;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit { transform = underPointer?.transform };
            return underPointer != null && Engine.objects.Contains(underPointer.gameObject);
        }
    }

    /// <summary>The player's save, kept as "key, type, value" lines in a plain text file.</summary>
    public static class PlayerPrefs
    {
        static string file = "playerprefs.txt";
        static Dictionary<string, object> saved;

        public static string path
        {
            get => file;
            set
            {
                file = value;
                saved = null;
            }
        }

        public static Dictionary<string, object> values
        {
            get
            {
                if (saved == null)
                {
                    saved = new Dictionary<string, object>();
                    foreach (string[] line in File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t', 3)) : new string[0][])
                    {
                        saved[line[0]] = line[1] == "int" ? int.Parse(line[2]) : line[2];
                    }
                }
                return saved;
            }
        }

        public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int number ? number : 0;
        public static string GetString(string key) => values.TryGetValue(key, out object value) && value is string text ? text : string.Empty;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);

        static void Set(string key, object value)
        {
            values[key] = value;
            File.WriteAllLines(file, saved.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
        }
    }

    /// <summary>An HTTP GET, made at once; data is the body, empty when the request fails.</summary>
    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
        public string data = string.Empty;

        public WWW(string url)
        {
            try
            {
                data = client.GetStringAsync(url).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("WWW " + url + ": " + e.Message);
            }
        }
    }
}
