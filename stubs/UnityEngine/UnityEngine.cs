// A plain stand-in for the Unity engine: only the members the scripts call, plus what the console player
// in example/ needs to run them. It is not Unity; the player does Unity's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        bool started;
        readonly List<IEnumerator> coroutines = new List<IEnumerator>();

        // One frame as Unity's player loop runs it: Start once before the first Update, then Update, then coroutines.
        public void RunFrame()
        {
            if (!started)
            {
                started = true;
                Call("Start");
            }
            Call("Update");
            foreach (var routine in coroutines.ToArray())
            {
                var wait = routine.Current as WaitForSeconds;
                if (wait != null && (wait.left -= Time.deltaTime) > 0) continue;
                if (!routine.MoveNext()) coroutines.Remove(routine);
            }
        }

        void Call(string method)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) coroutines.Add(routine);
        }
    }

    public class GameObject
    {
        readonly List<object> components = new List<object>();

        public bool activeInHierarchy { get; private set; }

        public void SetActive(bool value)
        {
            activeInHierarchy = value;
        }

        public object AddComponent(Type type)
        {
            var component = Activator.CreateInstance(type);
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)components.Find(component => component is T);
        }
    }

    public class WaitForSeconds
    {
        internal float left;

        public WaitForSeconds(float seconds)
        {
            left = seconds;
        }
    }

    public static class Time
    {
        /// <summary>
        /// This value is fixed at 0.02 and writable. Unity's deltaTime changes each frame and is
        /// read-only.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Set by the player, which builds the scene of that name.
        public static Action<string> sceneLoader;

        public static void LoadScene(string sceneName)
        {
            // This load happens at once. Unity completes LoadScene in the next frame.
            sceneLoader(sceneName);
        }
    }
}
