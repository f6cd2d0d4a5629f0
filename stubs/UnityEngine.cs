// A plain stand-in for the Unity engine, which is the host and is not rebuilt: only the members that
// src/ calls, and what example/Program.cs, doing the engine's part, needs to drive them.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        /// <summary>
        /// Invoke calls waiting for their game time; the engine runs them and drops them on a scene load.
        /// </summary>
        public static readonly List<(float due, MonoBehaviour target, string method)> invoked = new();

        public void Invoke(string methodName, float time) => invoked.Add((Time.time + time, this, methodName));

        /// <summary>
        /// Calls a method of this object by name, private ones too, as the engine calls Start and Update.
        /// </summary>
        public void SendMessage(string methodName, object value = null) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Invoke(this, value == null ? null : new[] { value });
    }

    public class GameObject
    {
        public string tag;
        public Transform transform = new();
    }

    public class Collider2D
    {
        public GameObject gameObject;
    }

    public class Transform
    {
        public Vector3 position;

        // Nothing has a parent here, so the local position is the position.
        public Vector3 localPosition { get => position; set => position = value; }

        public void Translate(float x, float y, float z)
        {
            position.x += x;
            position.y += y;
            position.z += z;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0f);
    }

    public record struct Color(float r, float g, float b)
    {
        public static Color red => new(1f, 0f, 0f);
        public static Color green => new(0f, 1f, 0f);

        public override string ToString() => $"RGB({r}, {g}, {b})";
    }

    public class Camera
    {
        public static Camera main;
        public Color backgroundColor;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        // What the engine holds for this frame.
        public static bool mouseHeld;
        public static KeyCode? keyHeld;

        public static bool GetKey(KeyCode key) => keyHeld == key;
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime = 0.02f;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene asked for; the engine loads it after the current frame.
        /// </summary>
        public static string loading;

        public static void LoadScene(string sceneName) => loading = sceneName;
    }
}
