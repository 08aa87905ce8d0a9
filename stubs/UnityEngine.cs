// Stand-in for the Unity engine (UnityEngine), which is the host and is not rebuilt here:
// only the members that CameraScript and the example call, behaving as Unity does for them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class GameObject
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public readonly string name;
        public readonly Transform transform = new Transform();

        public GameObject(string name) { this.name = name; scene.Add(this); }

        public static GameObject Find(string name) => scene.Find(o => o.name == name);

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => (T)(object)components.Find(c => c is T);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        // Unity calls Start and Update by name, whether they are private or public.
        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class MonoBehaviour : Component
    {
    }

    public static class Input
    {
        static string keyDown;
        static bool mouseHeld;

        public static bool GetKeyDown(string name) => name == keyDown;

        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;

        // The host's part: one frame of the script, with that key down (or none) and the left button held or not.
        public static void Frame(MonoBehaviour script, string key, bool mouse)
        {
            keyDown = key;
            mouseHeld = mouse;
            script.SendMessage("Update");
            keyDown = null;
            mouseHeld = false;
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed) => random = new System.Random(seed);

        /// <summary>
        /// Max is never returned here, though Unity's float Range can return it.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Application
    {
        public static int targetFrameRate;
    }
}
