// A stand-in for Unity's engine, the host of the scripts in src/: only the members they and the
// example call, under Unity's names. Nothing is drawn, no sound plays, and there is no physics.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Object
    {
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The copy keeps the original's name, where Unity appends "(Clone)", is active even if
            // the original is not, and gets shallow MemberwiseClone components whose reference
            // fields stay shared with the original's.
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.transform.position = position;
            foreach (var component in original.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }

        // The object is dropped at the end of the frame in which t seconds have passed.
        public static void Destroy(GameObject obj, float t) => obj.life = t;
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform = new Transform();
        internal List<Component> components = new List<Component>();
        internal float life = float.PositiveInfinity;

        // Like Unity's, a new object joins the loaded scene.
        public GameObject(string name)
        {
            this.name = name;
            SceneManager.objects.Add(this);
        }

        /// <summary>
        /// Only sets the flag; Unity also runs OnEnable or OnDisable on the components, which this
        /// stub never calls.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public bool CompareTag(string tag) => this.tag == tag;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls the method of that name, private ones too, on every component that has it.
        public void SendMessage(string methodName, object value)
        {
            // A component without the method is skipped silently, whereas Unity's SendMessage by
            // default logs an error when no component receives it.
            foreach (var component in components.ToArray())
                component.Send(methodName, new[] { value });
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool started;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal void Send(string methodName, object[] args) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    public class MonoBehaviour : Component { }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine(gameObject.name + ": AudioSource.Play");
    }

    public class Rigidbody : Component { }

    public class Collision
    {
        public GameObject gameObject;
    }

    public enum KeyCode { Return, Space }

    public static class Time
    {
        /// <summary>
        /// A fixed step, unlike Unity's, which is measured for each frame.
        /// </summary>
        public static readonly float deltaTime = 1f / 60;
    }

    public static class Input
    {
        internal static string[] held = { }, heldBefore = { };

        public static bool GetKey(string name) => held.Contains(name);

        public static bool GetKey(KeyCode key) => GetKey(key.ToString().ToLower());

        public static bool GetKeyDown(string name) => GetKey(name) && !heldBefore.Contains(name);

        public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLower());
    }

    public static class Random
    {
        public static int Range(int a, int b) => System.Random.Shared.Next(Math.Min(a, b), Math.Max(a, b));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scenes' builders by name, the loaded scene's name and its objects.
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string loaded;
        public static readonly List<GameObject> objects = new List<GameObject>();
        static string next;

        public static void LoadScene(string sceneName) => next = sceneName;

        public static void Build(string sceneName)
        {
            objects.Clear();
            loaded = sceneName;
            next = null;
            scenes[sceneName]();
        }

        // One frame with these keys held: Start once, then Update, on each active object's components.
        public static void Frame(params string[] keys)
        {
            Input.heldBefore = Input.held;
            Input.held = keys;
            foreach (var obj in objects.ToArray())
            {
                if (!obj.activeSelf)
                    continue;
                foreach (var component in obj.components.ToArray())
                {
                    if (!component.started)
                    {
                        component.started = true;
                        component.Send("Start", null);
                    }
                    component.Send("Update", null);
                }
            }
            objects.RemoveAll(obj => (obj.life -= Time.deltaTime) <= 0);
            if (next != null)
                Build(next);
        }
    }
}
