// Stand-in for Unity (not Unity's code): values, time, input, logging, settings, the app and its
// resources. Members marked "host" are the host's side of the stand-in; the rest carry Unity's names.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static bool operator ==(Vector2 a, Vector2 b) => (Vector3)a == (Vector3)b;
        public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);
        public override bool Equals(object other) => other is Vector2 v && this == v;
        public override int GetHashCode() => (x, y).GetHashCode();
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        // Approximately equal, as in Unity.
        public static bool operator ==(Vector3 a, Vector3 b) =>
            (a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z) < 1e-10f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public override string ToString() => $"({x}, {y}, {z})";
    }

    /// <summary>Kept as its Euler angles; nothing here turns it into a rotation.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public enum KeyCode { Escape = 27 }

    public static class Time
    {
        internal static double now;
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
        public static float time => (float)now;
        public static int frameCount { get; internal set; }
    }

    /// <summary>The host presses and moves before it steps a frame; Down and Up last that one frame.</summary>
    public static class Input
    {
        static bool held, down, up;
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        /// <summary>host: presses the left button at a point.</summary>
        public static void PressMouseButton(Vector3 position) { mousePosition = position; held = down = true; }
        /// <summary>host: releases the left button.</summary>
        public static void ReleaseMouseButton() { held = false; up = true; }
        /// <summary>host: presses a key.</summary>
        public static void PressKey(KeyCode key) => keysDown.Add(key);

        internal static void EndFrame() { down = up = false; keysDown.Clear(); }
        internal static void Reset() { EndFrame(); held = false; mousePosition = default; }
    }

    public static class Debug
    {
        public static bool isDebugBuild => true;
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine(message);
    }

    /// <summary>Kept in memory only.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static void SetInt(string key, int value) => ints[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int v) ? v : defaultValue;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Application
    {
        /// <summary>host: the last URL the app asked to open.</summary>
        public static string lastOpenedURL { get; internal set; }
        /// <summary>host: whether the app asked to quit.</summary>
        public static bool quitRequested { get; internal set; }
        public static void OpenURL(string url) => lastOpenedURL = url;
        public static void Quit() => quitRequested = true;
    }

    /// <summary>The game's art is not here: a blank placeholder whose name is the path asked for.</summary>
    public class Sprite : Object { }

    /// <summary>As in Unity, a path names an asset under a Resources folder without its file extension; one with an extension finds nothing.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new() =>
            System.IO.Path.HasExtension(path) ? null : new T { name = path };
    }
}
