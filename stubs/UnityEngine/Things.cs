// Stand-in for the Unity engine (not Unity itself): input, the plain camera, 2D taps, bodies,
// sprites, sound, resources, saved preferences and the web page's calls, only what the game's
// scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Input
    {
        internal static bool pressed;

        public static Vector3 mousePosition;

        /// <summary>True during the frame after a press (the host's tap).</summary>
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && pressed;
        }
    }

    /// <summary>A plain camera: a screen point stays where it is in the world.</summary>
    public class Camera : Behaviour
    {
        private static readonly Camera mainCamera = new Camera();

        public static Camera main
        {
            get { return mainCamera; }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public struct RaycastHit2D
    {
        public Transform transform;
    }

    public class BoxCollider2D : Behaviour
    {
        public Vector2 size = Vector2.one;
    }

    public static class Physics2D
    {
        /// <summary>With a zero direction: the first enabled BoxCollider2D whose box (its size times
        /// the object's scale, around its position) holds the point, else no hit.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            RaycastHit2D hit = new RaycastHit2D();
            foreach (BoxCollider2D box in Engine.Components<BoxCollider2D>())
            {
                Vector3 p = box.transform.position;
                Vector3 s = box.transform.lossyScale;
                if (box.enabled && Math.Abs(origin.x - p.x) <= Math.Abs(box.size.x * s.x) / 2 && Math.Abs(origin.y - p.y) <= Math.Abs(box.size.y * s.y) / 2)
                {
                    hit.transform = box.transform;
                    break;
                }
            }
            return hit;
        }
    }

    public enum ForceMode
    {
        Impulse
    }

    /// <summary>A body of mass 1 that the frame step moves: gravity, then its velocity and spin.</summary>
    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity, angularVelocity;

        public void AddForce(float x, float y, float z, ForceMode mode)
        {
            velocity = velocity + new Vector3(x, y, z);
        }

        public void AddTorque(float x, float y, float z, ForceMode mode)
        {
            angularVelocity = angularVelocity + new Vector3(x, y, z);
        }

        internal void Step()
        {
            if (useGravity)
            {
                velocity = velocity + new Vector3(0, -9.81f * Time.deltaTime, 0);
            }
            transform.localPosition = transform.localPosition + velocity * Time.deltaTime;
            transform.Rotate(angularVelocity * (Time.deltaTime * 180 / MathF.PI));
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public static class Resources
    {
        /// <summary>One asset per file of the folder Resources/path beside the program, in name
        /// order, named after the file.</summary>
        public static T[] LoadAll<T>(string path) where T : Object, new()
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            Array.Sort(files, StringComparer.Ordinal);
            return files.Select(f => new T { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
        }
    }

    /// <summary>Kept in a text file, one key=value a line: playerprefs.txt in the working folder,
    /// or the file that the setting PLAYERPREFS_FILE names.</summary>
    public static class PlayerPrefs
    {
        internal static Dictionary<string, string> prefs;

        private static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; }
        }

        private static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs == null)
                {
                    prefs = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            int eq = line.IndexOf('=');
                            if (eq > 0)
                            {
                                prefs[line.Substring(0, eq)] = line.Substring(eq + 1);
                            }
                        }
                    }
                }
                return prefs;
            }
        }

        public static bool HasKey(string key)
        {
            return Prefs.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            return HasKey(key) ? int.Parse(Prefs[key], CultureInfo.InvariantCulture) : 0;
        }

        public static string GetString(string key)
        {
            return HasKey(key) ? Prefs[key] : "";
        }

        public static void SetInt(string key, int value)
        {
            Prefs[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static void SetString(string key, string value)
        {
            Prefs[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(FilePath, Prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Application
    {
        /// <summary>A call to a function of the web page that holds the game; the stand-in prints
        /// it on a line.</summary>
        public static void ExternalCall(string functionName, params object[] args)
        {
            Console.WriteLine("ExternalCall " + functionName + "(" + string.Join(", ", args) + ")");
        }
    }
}
