// Stand-in for the Unity engine (UnityEngine): the player loop the host drives, with time, screen,
// input, application events and the log. It is not Unity.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the engine: what Unity's player does for a scene (not part of Unity's API).
    /// </summary>
    public static class EngineHost
    {
        /// <summary>
        /// Starts a new empty scene: Resources read from dataPath/Resources, PlayerPrefs kept in
        /// prefsFile.
        /// </summary>
        public static void Reset(string dataPath, string prefsFile)
        {
            Scene.Clear();
            Application.dataPath = dataPath;
            PlayerPrefs.Open(prefsFile);
            Resources.Clear();
            AndroidJavaObject.handlers.Clear();
            Input.Clear();
            WWW.Clear();
            GUI.Clear();
            Time.Start();
        }

        /// <summary>
        /// Runs one frame, paced at about 60 a second.
        /// </summary>
        public static void RunFrame()
        {
            Time.NextFrame();
            Input.NextFrame();
            WWW.Poll();
            Scene.RunFrame();
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                RunFrame();
            }
        }

        /// <summary>
        /// Runs frames until the condition holds, at most maxFrames; tells whether it held.
        /// </summary>
        public static bool RunUntil(Func<bool> condition, int maxFrames = 600)
        {
            for (int i = 0; i < maxFrames && !condition(); i++)
            {
                RunFrame();
            }
            return condition();
        }

        /// <summary>
        /// The key reads as pressed in the next frame.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            Input.Press(key);
        }

        public static void SendApplicationPause(bool paused)
        {
            Scene.Broadcast("OnApplicationPause", paused);
        }

        public static void SendApplicationQuit()
        {
            Scene.Broadcast("OnApplicationQuit");
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Takes a game object out of the scene as an asset (a prefab): it gets no frames.
        /// </summary>
        public static GameObject MakePrefab(GameObject go)
        {
            foreach (Transform child in go.transform.children)
            {
                MakePrefab(child.gameObject);
            }
            go.isAsset = true;
            return go;
        }

        /// <summary>
        /// Delivers a collision to the scripts of a game object (OnCollisionEnter).
        /// </summary>
        public static void SendCollision(GameObject target, GameObject other)
        {
            foreach (MonoBehaviour behaviour in target.GetComponents<MonoBehaviour>())
            {
                Scene.Call(behaviour, "OnCollisionEnter", new Collision(other));
            }
        }
    }

    public static class Time
    {
        private static readonly Stopwatch clock = new Stopwatch();
        private static double lastFrame;
        private const double FrameSeconds = 1.0 / 60.0;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }

        internal static void Start()
        {
            clock.Restart();
            lastFrame = 0;
            time = 0;
            deltaTime = 0;
        }

        internal static void NextFrame()
        {
            double wait = lastFrame + FrameSeconds - clock.Elapsed.TotalSeconds;
            if (wait > 0)
            {
                Thread.Sleep(TimeSpan.FromSeconds(wait));
            }
            double now = clock.Elapsed.TotalSeconds;
            deltaTime = (float)(now - lastFrame);
            lastFrame = now;
            time = (float)now;
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> queued = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        internal static void Press(KeyCode key)
        {
            queued.Add(key);
        }

        internal static void NextFrame()
        {
            down.Clear();
            down.UnionWith(queued);
            queued.Clear();
        }

        internal static void Clear()
        {
            queued.Clear();
            down.Clear();
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }
    }

    public static class Application
    {
        public static string dataPath { get; internal set; } = ".";
    }

    public static class Debug
    {
        public static bool isDebugBuild
        {
            get { return true; }
        }

        public static void Log(object message)
        {
            Write("Log", message);
        }

        public static void Log(object message, Object context)
        {
            Write("Log", message);
        }

        public static void LogError(object message)
        {
            Write("Error", message);
        }

        public static void LogError(object message, Object context)
        {
            Write("Error", message);
        }

        public static void LogException(Exception exception)
        {
            Write("Exception", exception.GetType().Name + ": " + exception.Message + "\n" + exception.StackTrace);
        }

        /// <summary>
        /// Raised for each line logged; the host and tests can read the log through it.
        /// </summary>
        public static event Action<string> LogWritten;

        private static void Write(string kind, object message)
        {
            string line = message == null ? "Null" : message.ToString();
            Console.WriteLine("[" + kind + "] " + line);
            LogWritten?.Invoke(line);
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>
        /// The upper bound is excluded, as in Unity's integer Range.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
