// A plain stand-in for the Unity engine: only the members that src/ and the start call.
// MonoBehaviour.Tick is the engine's frame: it advances scaled game time and resumes what is due.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public record WaitForSeconds(float seconds);

    public class MonoBehaviour
    {
        static float now;
        static readonly List<(float due, IEnumerator routine)> waiting = new();

        public void StartCoroutine(IEnumerator routine) => Resume(routine);

        static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((now + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
        }

        public static void Tick(float deltaTime)
        {
            now += deltaTime * Time.timeScale;
            foreach (var item in waiting.FindAll(w => w.due <= now))
            {
                waiting.Remove(item);
                Resume(item.routine);
            }
        }
    }

    public class GameObject
    {
        readonly List<MonoBehaviour> scripts = new();
        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var script = new T();
            scripts.Add(script);
            return script;
        }

        public T GetComponent<T>() => (T)(object)scripts.Find(s => s is T);

        /// <summary>
        /// Unity also runs OnEnable when a script is added to an active object, but this stub runs
        /// it only when SetActive turns an inactive object on, and it never calls OnDisable.
        /// </summary>
        public void SetActive(bool value)
        {
            bool enabling = value && !activeSelf;
            activeSelf = value;
            if (enabling)
                foreach (var script in scripts)
                    script.GetType().GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
        }
    }

    public static class Time { public static float timeScale = 1; }

    public static class Mathf { public static int FloorToInt(float f) => (int)Math.Floor(f); }

    public static class Random
    {
        static readonly System.Random random = new();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new();
        public static int GetInt(string key) => values.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => values[key] = value;
    }
}

namespace UnityEngine.UI
{
    public class Text { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// This stub only prints the name, while Unity replaces the current scene and its objects.
        /// </summary>
        public static void LoadScene(string sceneName) => Console.WriteLine("Scene loaded: " + sceneName);
    }
}
