// Stand-in for the Unity engine's value types, clock, screen, audio and attributes (UnityEngine),
// written from the scripts' calls. Audio keeps its state and plays no sound.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public override string ToString() { return string.Format("({0:F1}, {1:F1})", x, y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static readonly Vector3 up = new Vector3(0, 1, 0), forward = new Vector3(0, 0, 1);
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public Vector3 normalized { get { return magnitude > 1e-5f ? this * (1 / magnitude) : new Vector3(); } }
        public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
    }

    // A rotation, kept as the axes it turns right, up and forward into.
    public struct Quaternion
    {
        Vector3 right, up, forward;
        public static readonly Quaternion identity = new Quaternion(new Vector3(1, 0, 0), Vector3.up, Vector3.forward);
        Quaternion(Vector3 right, Vector3 up, Vector3 forward) { this.right = right; this.up = up; this.forward = forward; }
        public static Vector3 operator *(Quaternion q, Vector3 v) { return q.right * v.x + q.up * v.y + q.forward * v.z; }
        public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a * b.right, a * b.up, a * b.forward); }

        public static Quaternion Inverse(Quaternion q)
        {
            return new Quaternion(new Vector3(q.right.x, q.up.x, q.forward.x), new Vector3(q.right.y, q.up.y, q.forward.y), new Vector3(q.right.z, q.up.z, q.forward.z));
        }

        // Degrees about z, then x, then y, as the engine applies them.
        public static Quaternion Euler(float x, float y, float z)
        {
            return Axis(Vector3.up, y) * Axis(new Vector3(1, 0, 0), x) * Axis(Vector3.forward, z);
        }

        static Quaternion Axis(Vector3 k, float degrees)
        {
            float c = (float)Math.Cos(degrees * Math.PI / 180), s = (float)Math.Sin(degrees * Math.PI / 180);
            Func<Vector3, Vector3> turn = v => v * c + Vector3.Cross(k, v) * s + k * ((k.x * v.x + k.y * v.y + k.z * v.z) * (1 - c));
            return new Quaternion(turn(new Vector3(1, 0, 0)), turn(Vector3.up), turn(Vector3.forward));
        }

        // The rotation whose forward is forward and whose up leans to upwards.
        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            Vector3 f = forward.normalized, r = Vector3.Cross(upwards, f).normalized;
            return r.magnitude == 0 ? identity : new Quaternion(r, Vector3.Cross(f, r), f);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }
        /// <summary>
        /// Here the size changes at once and fullscreen is ignored, while Unity applies a
        /// resolution change only when the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
    }

    /// <summary>A simulated clock that EngineHost.RunFrame moves on.</summary>
    public static class Time
    {
        public static float timeScale = 1f;
        public static float time { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }

    public static class Random
    {
        /// <summary>
        /// Seeded with 1, so every run draws the same numbers, unlike Unity's seed taken at
        /// startup; Range here never returns max, while Unity's float Range includes it.
        /// </summary>
        static readonly System.Random random = new System.Random(1);
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Sprite : Object { }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f, spatialBlend;
        public bool loop, ignoreListenerPause;
        bool played;
        public void Play() { played = true; }
        /// <summary>
        /// Once played, a source reports playing until paused, even past its clip's length, unlike
        /// Unity, where a non-looping source stops when its clip ends.
        /// </summary>
        public bool isPlaying { get { return played && (!AudioListener.pause || ignoreListenerPause); } }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class HideInInspector : Attribute { }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class RequireComponent : Attribute
    {
        internal Type type;
        public RequireComponent(Type type) { this.type = type; }
    }
}
