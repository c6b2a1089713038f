// Stand-in for Unity: Time, Application, Debug, PlayerPrefs, Input, SystemInfo, QualitySettings,
// Screen and the SceneManager, as plain static state that the player loop drives.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine
{
    public static class Time
    {
        private static float _fixedDeltaTime = 0.02f;
        private static float _deltaTime;
        private static float _time;

        internal static bool inFixedTimeStep;

        /// <summary>Inside FixedUpdate this is fixedDeltaTime, as in Unity.</summary>
        public static float deltaTime
        {
            get => inFixedTimeStep ? _fixedDeltaTime : _deltaTime;
            internal set => _deltaTime = value;
        }

        public static float time
        {
            get => inFixedTimeStep ? fixedTime : _time;
            internal set => _time = value;
        }

        public static float fixedDeltaTime
        {
            get => _fixedDeltaTime;
            set => _fixedDeltaTime = Math.Max(value, 0.0001f);
        }

        public static float fixedTime { get; internal set; }

        public static float unscaledDeltaTime { get; internal set; }

        public static float unscaledTime { get; internal set; }

        public static float timeSinceLevelLoad { get; internal set; }

        public static float timeScale { get; set; } = 1f;

        public static float captureDeltaTime { get; set; }

        public static float maximumDeltaTime { get; set; } = 1f / 3f;

        public static int frameCount { get; internal set; }

        public static float realtimeSinceStartup => (float)EngineLoop.RealSeconds;

        public static double realtimeSinceStartupAsDouble => EngineLoop.RealSeconds;

        internal static void ResetStandIn()
        {
            _fixedDeltaTime = 0.02f;
            _deltaTime = 0f;
            _time = 0f;
            fixedTime = 0f;
            unscaledDeltaTime = 0f;
            unscaledTime = 0f;
            timeSinceLevelLoad = 0f;
            timeScale = 1f;
            captureDeltaTime = 0f;
            maximumDeltaTime = 1f / 3f;
            frameCount = 0;
            inFixedTimeStep = false;
        }
    }

    public enum LogType { Error = 0, Warning = 2, Log = 3, Exception = 4 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        public static event LogCallback logMessageReceivedThreaded;

        internal static bool quitRequested;
        internal static int quitCode;

        public static bool isBatchMode { get; internal set; }

        public static bool isPlaying => true;

        public static bool isEditor => false;

        public static int targetFrameRate { get; set; } = -1;

        public static string productName { get; set; } = "Player";

        public static string companyName { get; set; } = "DefaultCompany";

        public static string version { get; set; } = "1.0";

        /// <summary>Follows $HOME, as Unity's player does on Linux; like Unity, the folder exists once asked for.</summary>
        public static string persistentDataPath
        {
            get
            {
                string home = Environment.GetEnvironmentVariable("HOME") ?? Path.GetTempPath();
                string path = Path.Combine(home, ".config", "unity3d", companyName, productName);
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void Quit()
        {
            Quit(0);
        }

        /// <summary>
        /// This only records the request and the code and then returns; Unity's Quit shuts the
        /// player down.
        /// </summary>
        public static void Quit(int exitCode)
        {
            quitRequested = true;
            quitCode = exitCode;
        }

        /// <summary>
        /// This only logs the address; Unity opens it with the system's default handler.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
        }

        internal static void Log(string message, string stack, LogType type)
        {
            logMessageReceived?.Invoke(message, stack, type);
            logMessageReceivedThreaded?.Invoke(message, stack, type);
        }

        internal static void ResetStandIn()
        {
            quitRequested = false;
            quitCode = 0;
            targetFrameRate = -1;
            QualitySettings.vSyncCount = 1;
        }
    }

    public static class Debug
    {
        private static readonly object Gate = new object();

        /// <summary>
        /// Every level goes to standard output, and listeners always get an empty stack trace. The
        /// events fire on whatever thread logs; Unity passes the stack trace and raises
        /// logMessageReceived only on the main thread.
        /// </summary>
        private static void Write(LogType type, object message)
        {
            string text = message?.ToString() ?? "Null";
            lock (Gate)
            {
                Console.Out.WriteLine(text);
                Console.Out.Flush();
            }
            Application.Log(text, "", type);
        }

        public static void Log(object message) => Write(LogType.Log, message);

        public static void LogWarning(object message) => Write(LogType.Warning, message);

        public static void LogError(object message) => Write(LogType.Error, message);

        public static void LogException(Exception exception) => Write(LogType.Exception, exception);

        public static void DrawLine(Vector3 start, Vector3 end, Color color = default, float duration = 0f, bool depthTest = true)
        {
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color = default, float duration = 0f, bool depthTest = true)
        {
        }
    }

    /// <summary>Preferences kept in a file under Application.persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> _values;
        private static string _loadedFrom;

        private static string FilePath => Path.Combine(Application.persistentDataPath, "prefs");

        private static Dictionary<string, object> Values
        {
            get
            {
                if (_values == null || _loadedFrom != FilePath)
                {
                    _loadedFrom = FilePath;
                    _values = new Dictionary<string, object>();
                    if (File.Exists(_loadedFrom))
                    {
                        foreach (string line in File.ReadAllLines(_loadedFrom))
                        {
                            string[] parts = line.Split('\t');
                            if (parts.Length != 3)
                            {
                                continue;
                            }
                            string key = Uri.UnescapeDataString(parts[1]);
                            string value = Uri.UnescapeDataString(parts[2]);
                            _values[key] = parts[0] == "i" ? int.Parse(value, CultureInfo.InvariantCulture)
                                : parts[0] == "f" ? float.Parse(value, CultureInfo.InvariantCulture)
                                : (object)value;
                        }
                    }
                }
                return _values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            lock (typeof(PlayerPrefs))
            {
                return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
            }
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            lock (typeof(PlayerPrefs))
            {
                return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
            }
        }

        public static string GetString(string key, string defaultValue = "")
        {
            lock (typeof(PlayerPrefs))
            {
                return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
            }
        }

        public static void SetInt(string key, int value) => Set(key, value);

        public static void SetFloat(string key, float value) => Set(key, value);

        public static void SetString(string key, string value) => Set(key, value);

        private static void Set(string key, object value)
        {
            lock (typeof(PlayerPrefs))
            {
                Values[key] = value;
            }
        }

        public static bool HasKey(string key)
        {
            lock (typeof(PlayerPrefs))
            {
                return Values.ContainsKey(key);
            }
        }

        public static void DeleteKey(string key)
        {
            lock (typeof(PlayerPrefs))
            {
                Values.Remove(key);
            }
        }

        /// <summary>
        /// Values reach the file only through this call; Unity also writes PlayerPrefs to disk when
        /// the application quits.
        /// </summary>
        public static void Save()
        {
            lock (typeof(PlayerPrefs))
            {
                if (_values == null)
                {
                    return;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllLines(FilePath, _values.Select(p =>
                {
                    string type = p.Value is int ? "i" : p.Value is float ? "f" : "s";
                    string text = Convert.ToString(p.Value, CultureInfo.InvariantCulture);
                    return type + "\t" + Uri.EscapeDataString(p.Key) + "\t" + Uri.EscapeDataString(text);
                }));
            }
        }

        internal static void ResetStandIn()
        {
            lock (typeof(PlayerPrefs))
            {
                _values = null;
            }
        }
    }

    public enum KeyCode
    {
        Backspace = 8,
        Return = 13,
        Escape = 27,
        Space = 32,
        A = 97, C = 99, D, E, Q = 113, S = 115, Y = 121, Z,
        Delete = 127,
        RightControl = 305, LeftControl = 306,
        Mouse0 = 323, Mouse1 = 324
    }

    /// <summary>Input state that the player program or a test sets; "down" and "up" last one frame.</summary>
    public static class Input
    {
        private static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> Down = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> Up = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }

        /// <summary>Stand-in: presses (true) or releases (false) a key or mouse button from the next frame on.</summary>
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed && Held.Add(key))
            {
                Down.Add(key);
            }
            else if (!pressed && Held.Remove(key))
            {
                Up.Add(key);
            }
        }

        public static bool GetKey(KeyCode key) => Held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => Down.Contains(key);

        public static bool GetMouseButton(int button) => Held.Contains(KeyCode.Mouse0 + button);

        public static bool GetMouseButtonDown(int button) => Down.Contains(KeyCode.Mouse0 + button);

        public static bool GetMouseButtonUp(int button) => Up.Contains(KeyCode.Mouse0 + button);

        internal static void EndFrame()
        {
            Down.Clear();
            Up.Clear();
        }

        internal static void ResetStandIn()
        {
            Held.Clear();
            Down.Clear();
            Up.Clear();
            mousePosition = Vector3.zero;
        }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// The value is fixed at Vulkan; Unity reports the graphics API the device actually uses.
        /// </summary>
        public static Rendering.GraphicsDeviceType graphicsDeviceType { get; internal set; } = Rendering.GraphicsDeviceType.Vulkan;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }

    public static class Screen
    {
        /// <summary>
        /// These are settable fixed numbers; Unity's width and height are read-only and give the
        /// window's real size in pixels.
        /// </summary>
        public static int width { get; set; } = 1920;

        public static int height { get; set; } = 1080;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        public string name { get; internal set; }

        public GameObject[] GetRootGameObjects()
        {
            bool persistent = name == "DontDestroyOnLoad";
            return EngineLoop.SceneObjects().Where(g => g.transform.parent == null && g.dontDestroyOnLoad == persistent).ToArray();
        }
    }

    public static class SceneManager
    {
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => GetSceneByName(EngineLoop.ActiveSceneName);

        /// <summary>
        /// Any name gives a Scene here; Unity returns an invalid Scene when no loaded scene has
        /// that name.
        /// </summary>
        public static Scene GetSceneByName(string name) => new Scene { name = name };

        /// <summary>Takes effect at the end of the frame, as in Unity.</summary>
        public static void LoadScene(string sceneName)
        {
            LoadScene(sceneName, LoadSceneMode.Single);
        }

        /// <summary>
        /// mode is not passed on, so an Additive load is requested the same way as a Single one;
        /// Unity keeps the scenes already loaded for Additive.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (!EngineLoop.HasScene(sceneName))
            {
                Debug.LogError($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.\nTo add a scene to the build settings use the menu File->Build Settings...");
                return;
            }
            EngineLoop.RequestSceneLoad(sceneName);
        }

        internal static void RaiseSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            sceneLoaded?.Invoke(scene, mode);
        }

        internal static void ClearEvents()
        {
            sceneLoaded = null;
        }
    }
}
