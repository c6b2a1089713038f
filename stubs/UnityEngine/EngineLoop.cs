// Stand-in for Unity: the player loop. It boots like Unity's player (load hooks, first scene),
// calls the engine messages on components in script execution order, runs coroutines, loads the
// scenes that the player program registers, and destroys objects at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineLoop
    {
        private static readonly List<GameObject> Objects = new List<GameObject>();
        private static readonly List<Component> Scripts = new List<Component>();
        private static readonly List<Component> PendingAwake = new List<Component>();
        private static readonly List<Component> PendingStart = new List<Component>();
        private static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        private static readonly List<(Object obj, float at)> TimedDestroys = new List<(Object, float)>();
        private static readonly List<Object> FrameDestroys = new List<Object>();
        private static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        private static readonly Dictionary<(Type, string), MethodInfo> MessageCache = new Dictionary<(Type, string), MethodInfo>();
        private static long _sequence;
        private static string _pendingScene;
        private static double _fixedAccumulator;
        private static readonly Stopwatch Clock = Stopwatch.StartNew();
        private static double _lastFrameReal = -1;

        internal static bool deferLifecycle;

        /// <summary>Name of the first scene the player loads.</summary>
        public static string FirstScene = "MainMenu";

        public static bool HasQuit { get; private set; }

        public static int ExitCode { get; private set; }

        internal static string ActiveSceneName = "";

        internal static double RealSeconds => Clock.Elapsed.TotalSeconds;

        /// <summary>Registers the builder that creates a scene's objects when it is loaded.</summary>
        public static void RegisterScene(string name, Action build)
        {
            Scenes[name] = build;
        }

        internal static long NextSequence() => ++_sequence;

        /// <summary>Grows whenever an object or component is created, so a cache of them knows when to rebuild.</summary>
        internal static long Sequence => _sequence;

        internal static bool HasScene(string name) => Scenes.ContainsKey(name);

        /// <summary>
        /// Builds objects that stand for assets (prefabs): they are not in any scene, get no engine
        /// messages and are not found by lookups; Instantiate makes live copies of them.
        /// </summary>
        public static GameObject BuildAsset(Func<GameObject> build)
        {
            bool was = deferLifecycle;
            int before = Objects.Count;
            deferLifecycle = true;
            GameObject asset;
            try
            {
                asset = build();
            }
            finally
            {
                deferLifecycle = was;
            }
            foreach (GameObject g in asset.SelfAndDescendants(true).ToList())
            {
                g.isAsset = true;
                g.registered = false;
                Objects.Remove(g);
                PendingAwake.RemoveAll(c => c.gameObjectInternal == g);
            }
            return asset;
        }

        /// <summary>Boots like Unity's player: BeforeSceneLoad hooks, the first scene, AfterSceneLoad hooks.</summary>
        public static void Boot(string[] args, params Assembly[] scripts)
        {
            HasQuit = false;
            ExitCode = 0;
            Application.isBatchMode = args.Any(a => string.Equals(a, "-batchmode", StringComparison.OrdinalIgnoreCase));
            // The device type here is fixed: Null with -nographics, otherwise always Vulkan. Unity
            // reports the graphics API the player actually started with.
            SystemInfo.graphicsDeviceType = args.Any(a => string.Equals(a, "-nographics", StringComparison.OrdinalIgnoreCase))
                ? Rendering.GraphicsDeviceType.Null
                : Rendering.GraphicsDeviceType.Vulkan;
            List<(MethodInfo method, RuntimeInitializeLoadType type)> hooks = scripts
                .SelectMany(a => a.GetTypes())
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Select(m => (m, m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>()))
                .Where(p => p.Item2 != null)
                .Select(p => (p.m, p.Item2.loadType))
                .ToList();
            // Hooks marked BeforeSceneLoad run here before the first scene's builder has created
            // any object. Unity calls them once the first scene's objects are loaded into memory
            // but before Awake, so there those objects already exist.
            foreach (RuntimeInitializeLoadType stage in new[] { RuntimeInitializeLoadType.SubsystemRegistration, RuntimeInitializeLoadType.AfterAssembliesLoaded, RuntimeInitializeLoadType.BeforeSplashScreen, RuntimeInitializeLoadType.BeforeSceneLoad })
            {
                foreach (var hook in hooks.Where(h => h.type == stage))
                {
                    hook.method.Invoke(null, null);
                }
            }
            LoadSceneNow(FirstScene);
            ProcessDestroys();
            foreach (var hook in hooks.Where(h => h.type == RuntimeInitializeLoadType.AfterSceneLoad))
            {
                hook.method.Invoke(null, null);
            }
        }

        /// <summary>Runs frames until Application.Quit, pacing them by Application.targetFrameRate.</summary>
        public static int Run()
        {
            while (!HasQuit)
            {
                double start = RealSeconds;
                Frame();
                int fps = Application.targetFrameRate;
                if (fps > 0 && QualitySettings.vSyncCount == 0)
                {
                    double wait = 1.0 / fps - (RealSeconds - start);
                    if (wait > 0)
                    {
                        Thread.Sleep(TimeSpan.FromSeconds(wait));
                    }
                }
            }
            return ExitCode;
        }

        /// <summary>One frame: fixed steps for the accumulated scaled time, Update, coroutines, LateUpdate, destroys, scene loads.</summary>
        public static void Frame()
        {
            if (HasQuit)
            {
                return;
            }
            double now = RealSeconds;
            float unscaled = Time.captureDeltaTime > 0f
                ? Time.captureDeltaTime
                : (_lastFrameReal < 0 ? 0f : (float)Math.Min(now - _lastFrameReal, Time.maximumDeltaTime));
            _lastFrameReal = now;
            float delta = Math.Min(unscaled * Time.timeScale, Time.maximumDeltaTime);
            Time.frameCount++;
            Time.unscaledDeltaTime = unscaled;
            Time.unscaledTime += unscaled;

            _fixedAccumulator += delta;
            float fdt = Time.fixedDeltaTime;
            while (fdt > 0f && _fixedAccumulator >= fdt * (1.0 - 1e-4) && !HasQuit)
            {
                _fixedAccumulator -= fdt;
                if (_fixedAccumulator < 0)
                {
                    _fixedAccumulator = 0;
                }
                Time.fixedTime += fdt;
                Time.inFixedTimeStep = true;
                try
                {
                    RunPendingStarts();
                    foreach (Component c in Scripts.ToList())
                    {
                        if (IsLive(c))
                        {
                            Invoke(c, "FixedUpdate", null);
                        }
                    }
                    Physics.StepStandIn(fdt);
                    ResumeCoroutines(co => co.waitingOn is WaitForFixedUpdate);
                }
                finally
                {
                    Time.inFixedTimeStep = false;
                }
            }

            Time.deltaTime = delta;
            Time.time += delta;
            Time.timeSinceLevelLoad += delta;
            RunPendingStarts();
            foreach (Component c in Scripts.ToList())
            {
                if (IsLive(c))
                {
                    Invoke(c, "Update", null);
                }
            }
            ResumeCoroutines(co => !(co.waitingOn is WaitForFixedUpdate));
            foreach (Component c in Scripts.ToList())
            {
                if (IsLive(c))
                {
                    Invoke(c, "LateUpdate", null);
                }
            }
            Camera.RenderAllStandIn();
            UnityEngine.UI.RawImage.DrawAllStandIn();
            ProcessDestroys();
            if (_pendingScene != null)
            {
                string scene = _pendingScene;
                _pendingScene = null;
                LoadSceneNow(scene);
                ProcessDestroys();
            }
            Input.EndFrame();
            if (Application.quitRequested)
            {
                Quit();
            }
        }

        private static void Quit()
        {
            foreach (Component c in Scripts.ToList())
            {
                if (!c.destroyed)
                {
                    Invoke(c, "OnApplicationQuit", null);
                }
            }
            PlayerPrefs.Save();
            foreach (GameObject g in Objects.Where(o => o.transform.parent == null).ToList())
            {
                DestroyNow(g);
            }
            ExitCode = Application.quitCode;
            HasQuit = true;
        }

        /// <summary>
        /// Drops every object (with OnDisable/OnDestroy) and puts the engine's time, input and
        /// settings back to a new player's, so that a test can boot again in the same process.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject g in Objects.Where(o => o.transform.parent == null).ToList())
            {
                DestroyNow(g);
            }
            Objects.Clear();
            Scripts.Clear();
            PendingAwake.Clear();
            PendingStart.Clear();
            Coroutines.Clear();
            TimedDestroys.Clear();
            FrameDestroys.Clear();
            _pendingScene = null;
            _fixedAccumulator = 0;
            _lastFrameReal = -1;
            ActiveSceneName = "";
            HasQuit = false;
            ExitCode = 0;
            SceneManager.ClearEvents();
            Time.ResetStandIn();
            Application.ResetStandIn();
            Input.ResetStandIn();
            PlayerPrefs.ResetStandIn();
            Physics.ResetStandIn();
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            return Objects.Where(g => !g.destroyed);
        }

        /// <summary>Live components of type T on active objects in the loaded scenes, in creation order.</summary>
        internal static IEnumerable<T> AllComponents<T>()
        {
            return Objects.ToList().Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components.ToList()).Where(c => !c.destroyed).OfType<T>();
        }

        internal static void Register(List<GameObject> created)
        {
            foreach (GameObject g in created)
            {
                g.sequence = ++_sequence;
                g.registered = true;
                Objects.Add(g);
                foreach (Component c in g.components)
                {
                    if (!(c is Transform) && !c.awoken)
                    {
                        PendingAwake.Add(c);
                    }
                }
            }
            if (!deferLifecycle)
            {
                RunPendingAwake();
            }
        }

        internal static void ComponentAdded(Component c)
        {
            if (c.gameObjectInternal.isAsset || !c.gameObjectInternal.registered)
            {
                return;
            }
            PendingAwake.Add(c);
            if (!deferLifecycle)
            {
                RunPendingAwake();
            }
        }

        internal static int ExecutionOrder(Type t)
        {
            return t.GetCustomAttribute<DefaultExecutionOrder>(true)?.order ?? 0;
        }

        internal static void RunPendingAwake()
        {
            while (PendingAwake.Count > 0)
            {
                List<Component> batch = PendingAwake
                    .OrderBy(c => ExecutionOrder(c.GetType()))
                    .ThenBy(c => c.sequence)
                    .ToList();
                PendingAwake.Clear();
                foreach (Component c in batch)
                {
                    if (!c.destroyed && !c.awoken && c.gameObjectInternal.activeInHierarchy)
                    {
                        Awaken(c);
                    }
                }
            }
        }

        private static void Awaken(Component c)
        {
            c.awoken = true;
            InsertScript(c);
            Invoke(c, "Awake", null);
            if (c is Behaviour b && b.isActiveAndEnabled && !b.onEnableCalled)
            {
                b.onEnableCalled = true;
                Invoke(c, "OnEnable", null);
            }
            PendingStart.Add(c);
        }

        private static void InsertScript(Component c)
        {
            if (c.sequence == 0)
            {
                c.sequence = ++_sequence;
            }
            int order = ExecutionOrder(c.GetType());
            int i = Scripts.Count;
            while (i > 0)
            {
                Component prev = Scripts[i - 1];
                int po = ExecutionOrder(prev.GetType());
                if (po < order || po == order && prev.sequence < c.sequence)
                {
                    break;
                }
                i--;
            }
            Scripts.Insert(i, c);
        }

        private static bool IsLive(Component c)
        {
            if (c.destroyed || !c.awoken)
            {
                return false;
            }
            return c is Behaviour b ? b.isActiveAndEnabled : c.gameObjectInternal.activeInHierarchy;
        }

        private static void RunPendingStarts()
        {
            bool again = true;
            while (again)
            {
                again = false;
                foreach (Component c in PendingStart.OrderBy(c => ExecutionOrder(c.GetType())).ThenBy(c => c.sequence).ToList())
                {
                    if (c.destroyed)
                    {
                        PendingStart.Remove(c);
                    }
                    else if (IsLive(c))
                    {
                        PendingStart.Remove(c);
                        Invoke(c, "Start", null);
                        again = true;
                    }
                }
            }
        }

        internal static List<Behaviour> BehavioursBelow(GameObject g)
        {
            return g.SelfAndDescendants(true).SelectMany(o => o.components).OfType<Behaviour>().ToList();
        }

        internal static void ActiveChanged(GameObject g, List<Behaviour> before)
        {
            if (g.isAsset)
            {
                return;
            }
            foreach (Component c in g.SelfAndDescendants(true).SelectMany(o => o.components).ToList())
            {
                if (c is Transform || c.destroyed || !c.gameObjectInternal.registered)
                {
                    continue;
                }
                if (!c.awoken)
                {
                    if (c.gameObjectInternal.activeInHierarchy && !deferLifecycle)
                    {
                        PendingAwake.Add(c);
                    }
                    continue;
                }
                if (c is Behaviour b)
                {
                    bool was = before.Contains(b);
                    bool now = b.isActiveAndEnabled;
                    if (!was && now)
                    {
                        b.onEnableCalled = true;
                        Invoke(b, "OnEnable", null);
                    }
                    else if (was && !now)
                    {
                        Invoke(b, "OnDisable", null);
                    }
                }
            }
            if (!deferLifecycle)
            {
                RunPendingAwake();
            }
        }

        internal static void EnabledChanged(Behaviour b, bool wasActive)
        {
            if (b.gameObjectInternal == null || b.gameObjectInternal.isAsset || !b.awoken)
            {
                return;
            }
            bool now = b.isActiveAndEnabled;
            if (!wasActive && now)
            {
                b.onEnableCalled = true;
                Invoke(b, "OnEnable", null);
            }
            else if (wasActive && !now)
            {
                Invoke(b, "OnDisable", null);
            }
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            GameObject owner = obj as GameObject ?? (obj as Component)?.gameObjectInternal;
            // Assets and unregistered objects are only flagged as destroyed here, silently and
            // with no OnDisable or OnDestroy. Unity refuses Destroy on an asset and logs an error
            // instead.
            if (owner == null || owner.isAsset || !owner.registered)
            {
                obj.destroyed = true;
                return;
            }
            if (t > 0f)
            {
                TimedDestroys.Add((obj, Time.time + t));
            }
            else if (!FrameDestroys.Contains(obj))
            {
                FrameDestroys.Add(obj);
            }
        }

        private static void ProcessDestroys()
        {
            foreach (var entry in TimedDestroys.Where(e => e.at <= Time.time).ToList())
            {
                TimedDestroys.Remove(entry);
                FrameDestroys.Add(entry.obj);
            }
            while (FrameDestroys.Count > 0)
            {
                Object obj = FrameDestroys[0];
                FrameDestroys.RemoveAt(0);
                if (!obj.destroyed)
                {
                    DestroyNow(obj);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            if (obj is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToList())
                {
                    DestroyNow(child.gameObject);
                }
                foreach (Component c in g.components.ToList())
                {
                    if (!(c is Transform))
                    {
                        DestroyComponent(c);
                    }
                }
                g.transform.SetParentRaw(null);
                g.transform.destroyed = true;
                g.destroyed = true;
                Objects.Remove(g);
            }
            else if (obj is Component comp)
            {
                if (comp is Transform t)
                {
                    DestroyNow(t.gameObject);
                    return;
                }
                DestroyComponent(comp);
                comp.gameObjectInternal?.components.Remove(comp);
            }
            else
            {
                obj.destroyed = true;
            }
        }

        private static void DestroyComponent(Component c)
        {
            if (c.awoken)
            {
                if (c is Behaviour b && b.isActiveAndEnabled)
                {
                    Invoke(b, "OnDisable", null);
                }
                Invoke(c, "OnDestroy", null);
            }
            c.destroyed = true;
            Scripts.Remove(c);
            PendingStart.Remove(c);
            PendingAwake.Remove(c);
            Coroutines.RemoveAll(co => co.owner == c);
        }

        internal static void RequestSceneLoad(string name)
        {
            _pendingScene = name;
        }

        internal static void LoadSceneNow(string name, bool additive = false)
        {
            if (!Scenes.TryGetValue(name, out Action build))
            {
                Debug.LogError($"Scene '{name}' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.\nTo add a scene to the build settings use the menu File->Build Settings...");
                return;
            }
            if (!additive)
            {
                foreach (GameObject g in Objects.Where(o => o.transform.parent == null && !o.dontDestroyOnLoad).ToList())
                {
                    DestroyNow(g);
                }
                ActiveSceneName = name;
                Time.timeSinceLevelLoad = 0f;
            }
            bool was = deferLifecycle;
            deferLifecycle = true;
            try
            {
                build();
            }
            finally
            {
                deferLifecycle = was;
            }
            RunPendingAwake();
            SceneManager.RaiseSceneLoaded(SceneManager.GetSceneByName(name), additive ? LoadSceneMode.Additive : LoadSceneMode.Single);
        }

        // --- messages -------------------------------------------------------------------------

        internal static MethodInfo FindMessage(Type type, string name)
        {
            lock (MessageCache)
            {
                if (MessageCache.TryGetValue((type, name), out MethodInfo cached))
                {
                    return cached;
                }
                MethodInfo found = null;
                for (Type t = type; t != null && t != typeof(Component) && found == null; t = t.BaseType)
                {
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethod);
                }
                MessageCache[(type, name)] = found;
                return found;
            }
        }

        /// <summary>Calls a message method if the component has it; exceptions are logged as Unity does. Returns whether it existed.</summary>
        internal static bool Invoke(Component c, string name, object arg)
        {
            MethodInfo m = FindMessage(c.GetType(), name);
            if (m == null)
            {
                return false;
            }
            try
            {
                object result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator routine && c is MonoBehaviour mb)
                {
                    StartCoroutine(mb, routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            return true;
        }

        // --- coroutines -----------------------------------------------------------------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
            {
                throw new NullReferenceException("routine is null");
            }
            Coroutine co = new Coroutine(owner, routine);
            Coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutine(MonoBehaviour owner, Coroutine co, IEnumerator routine)
        {
            foreach (Coroutine c in Coroutines.Where(c => c.owner == owner).ToList())
            {
                if (co == null && routine == null || c == co || c.root == routine)
                {
                    c.done = true;
                    Coroutines.Remove(c);
                }
            }
        }

        private static void Advance(Coroutine co)
        {
            co.waitingOn = null;
            co.yieldFrame = Time.frameCount;
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    co.stack.Clear();
                    break;
                }
                if (!moved)
                {
                    co.stack.Pop();
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested)
                {
                    co.stack.Push(nested);
                    continue;
                }
                co.waitingOn = current;
                if (current is WaitForSeconds ws)
                {
                    co.resumeAt = Time.time + ws.seconds;
                }
                return;
            }
            co.done = true;
            Coroutines.Remove(co);
        }

        private static bool Ready(Coroutine co)
        {
            switch (co.waitingOn)
            {
                case null:
                    return co.yieldFrame < Time.frameCount;
                case WaitForFixedUpdate _:
                    return true;
                case WaitForSeconds _:
                    return Time.time >= co.resumeAt && co.yieldFrame < Time.frameCount;
                case Coroutine other:
                    return other.done;
                // Any other yielded value, such as WaitForEndOfFrame or an AsyncOperation, only
                // waits one frame in this stub. Unity resumes WaitForEndOfFrame later in the same
                // frame after rendering, and an AsyncOperation only once it is done.
                default:
                    return co.yieldFrame < Time.frameCount;
            }
        }

        private static void ResumeCoroutines(Func<Coroutine, bool> phase)
        {
            foreach (Coroutine co in Coroutines.ToList())
            {
                if (co.done || !phase(co))
                {
                    continue;
                }
                if (co.owner.destroyed || !co.owner.gameObjectInternal.activeInHierarchy)
                {
                    co.done = true;
                    Coroutines.Remove(co);
                    continue;
                }
                if (Ready(co))
                {
                    Advance(co);
                }
            }
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingOn;
        internal int yieldFrame;
        internal float resumeAt;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            root = routine;
            stack.Push(routine);
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }
}
