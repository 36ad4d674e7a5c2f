// Stand-in for the Unity engine: the player loop that a host drives (a fresh launch, frame steps,
// scene loading), and the engine's static services that the game's scripts use.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<(MonoBehaviour behaviour, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static float clock;
        internal static Action<int> buildScene;

        // Begins as a fresh launch does: no objects, empty PlayerPrefs, time scale 1; buildScene builds scene n when it loads.
        public static void Launch(Action<int> build)
        {
            foreach (var go in GameObject.all.ToList())
                Object.Destroy(go);
            invokes.Clear();
            PlayerPrefs.values.Clear();
            Time.timeScale = 1;
            Input.acceleration = new Vector3();
            Application.quitRequested = false;
            buildScene = build;
            SceneManager.sceneLoaded = null;
        }

        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            foreach (var behaviour in Object.FindObjectsOfType<MonoBehaviour>())
                if (!behaviour.awoken && Active(behaviour))
                {
                    behaviour.awoken = true;
                    behaviour.Call("Awake");
                }
            if (SceneManager.loaded)
            {
                SceneManager.loaded = false;
                SceneManager.sceneLoaded?.Invoke(SceneManager.GetActiveScene(), LoadSceneMode.Single);
            }
            foreach (var behaviour in Object.FindObjectsOfType<MonoBehaviour>())
                if (!behaviour.started && behaviour.enabled && Active(behaviour))
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            if (Time.timeScale > 0)
            {
                // Bodies move by their velocity alone here, with no gravity and no collisions, and
                // FixedUpdate runs once per step, unlike Unity, which simulates physics at a fixed
                // timestep.
                foreach (var body in Object.FindObjectsOfType<Rigidbody>())
                    if (!body.isKinematic)
                        body.transform.position += body.velocity * Time.deltaTime;
                Update("FixedUpdate");
            }
            Update("Update");
            clock += Time.deltaTime;
            var due = invokes.FindAll(invoke => invoke.at <= clock);
            invokes.RemoveAll(invoke => invoke.at <= clock);
            foreach (var invoke in due)
                if (invoke.behaviour != null)
                    invoke.behaviour.Call(invoke.method);
        }

        static bool Active(MonoBehaviour behaviour) => behaviour != null && behaviour.gameObject.activeInHierarchy;

        static void Update(string method)
        {
            foreach (var behaviour in Object.FindObjectsOfType<MonoBehaviour>())
                if (behaviour.started && behaviour.enabled && Active(behaviour))
                    behaviour.Call(method);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }

        public static float timeScale { get; set; } = 1;
    }

    public static class Input
    {
        // The phone's tilt: the host sets it.
        public static Vector3 acceleration;
    }

    public static class Debug
    {
        // The player log goes to standard error.
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        public static bool quitRequested { get; internal set; }

        /// <summary>
        /// Quit only records the request here, unlike a Unity player, which closes.
        /// </summary>
        public static void Quit() => quitRequested = true;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory here, unlike Unity, which keeps PlayerPrefs between runs.
        /// </summary>
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value) => values[key] = value;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single
    }

    public static class SceneManager
    {
        static int active;
        internal static bool loaded;

        // Called once the loaded scene's objects have woken, before they start.
        public static Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => new Scene { buildIndex = active };

        // Destroys every object not kept by DontDestroyOnLoad, and has the host build the scene.
        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (var go in GameObject.all.ToList())
                if (go.transform.parent == null && !go.kept)
                    Object.Destroy(go);
            active = sceneBuildIndex;
            // The scene is built at once here, while Unity completes the load in the next frame.
            Engine.buildScene(sceneBuildIndex);
            loaded = true;
        }
    }
}
