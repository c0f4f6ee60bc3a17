// Stand-in for the Unity engine's services, not Unity's code: time, touches, the camera, physics
// queries, randomness, saved values and scene loading, with only the members the game's scripts call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get { return 0.02f; } }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static Vector2? finger;
        public static Touch[] touches = new Touch[0];

        public static int touchCount { get { return touches.Length; } }

        public static Touch GetTouch(int index) { return touches[index]; }

        // A finger put down reads Began, then Stationary; on the frame it lifts it reads Ended, then it is gone.
        internal static void Next()
        {
            bool down = touches.Length > 0 && touches[0].phase != TouchPhase.Ended;
            if (finger != null)
                touches = new[] { new Touch { position = finger.Value, phase = down ? TouchPhase.Stationary : TouchPhase.Began } };
            else
                touches = down ? new[] { new Touch { position = touches[0].position, phase = TouchPhase.Ended } } : new Touch[0];
        }
    }

    // The stand-in's screen is the world.
    public class Camera
    {
        public static Camera main = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public static class Physics2D
    {
        public static Collider2D OverlapPoint(Vector2 point)
        {
            return Engine.Active.Select(o => o.GetComponent<Collider2D>())
                .FirstOrDefault(c => c != null && Engine.Distance(c.transform.position, point) <= c.radius);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        // max is excluded.
        public static int Range(int min, int max) { return random.Next(min, max); }

        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // Kept for the run only.
    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value) { values[key] = value; }
    }

    public static class Application
    {
        // At the end of the frame the scene goes and Engine.Scenes[index] builds the next.
        public static void LoadLevel(int index) { Engine.level = index; }
    }
}
