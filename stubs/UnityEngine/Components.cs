// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): the components, value types and
// static services that the game's scripts call, with those members only. No rendering, sound or
// physics: a sprite is a name, a sound a call, and gravity does nothing.
using System;
using System.IO;

namespace UnityEngine
{
    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public int sortingOrder;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class AudioSource : Behaviour
    {
        public void Play() { }
    }

    public class Animator : Behaviour
    {
        public void Play(string stateName) { }
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float k) { return new Vector3(a.x * k, a.y * k, a.z * k); }
    }

    // Only the angles, as far as the scripts use a rotation.
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public static class Mathf
    {
        public const float Rad2Deg = (float)(180 / Math.PI);

        public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
    }

    public static class Input
    {
        internal static bool down, up;

        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
    }

    public static class Resources
    {
        // The files of src/Resources, copied beside the built assembly; a text file is a TextAsset.
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } as T : null;
        }
    }

    public static class Application
    {
        public static string loadedLevelName = "";
        static string dataPath;

        // A folder that exists; tests point it at a folder of their own.
        public static string persistentDataPath
        {
            get { return dataPath ?? (dataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "save-data")).FullName); }
            set { dataPath = value; }
        }

        // At the end of the frame, as in Unity.
        public static void LoadLevel(string name) { Loop.nextScene = name; }

        // The device's browser is not here: the address goes to standard output.
        public static void OpenURL(string url) { Console.WriteLine(url); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
