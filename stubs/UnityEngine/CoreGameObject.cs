// Stand-in for Unity: GameObject, Component, Behaviour and MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool activeSelfInternal = true;
        [NonSerialized] internal bool dontDestroyOnLoad;
        [NonSerialized] internal bool isAsset;
        [NonSerialized] internal long sequence;
        [NonSerialized] internal bool registered;
        private Transform _transform;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, false)
        {
            EngineLoop.Register(new List<GameObject> { this });
        }

        internal GameObject(string name, bool unregistered)
        {
            this.name = name;
            _transform = new Transform();
            AttachComponent(_transform);
        }

        public Transform transform => _transform;

        public GameObject gameObject => this;

        /// <summary>
        /// Any string is stored here; Unity throws when the tag is not defined in the project's tag
        /// list.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        /// <summary>
        /// Any int is stored here; Unity rejects a layer outside 0 to 31 with an error.
        /// </summary>
        public int layer { get; set; }

        public SceneManagement.Scene scene => _transform.root.gameObject.dontDestroyOnLoad
            ? new SceneManagement.Scene { name = "DontDestroyOnLoad" }
            : SceneManagement.SceneManager.GetActiveScene();

        public bool activeSelf => activeSelfInternal;

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = _transform; t != null; t = t.parent)
                {
                    if (!t.gameObject.activeSelfInternal)
                    {
                        return false;
                    }
                }
                return !destroyed;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfInternal == value)
            {
                return;
            }
            List<Behaviour> before = EngineLoop.BehavioursBelow(this).Where(b => b.isActiveAndEnabled).ToList();
            activeSelfInternal = value;
            EngineLoop.ActiveChanged(this, before);
        }

        internal void AttachComponent(Component c)
        {
            c.gameObjectInternal = this;
            c.sequence = EngineLoop.NextSequence();
            components.Add(c);
        }

        internal void ReplaceTransform(Transform t)
        {
            Transform old = _transform;
            int index = components.IndexOf(old);
            components[index] = t;
            t.gameObjectInternal = this;
            t.CopyStateFrom(old);
            _transform = t;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (!componentType.IsInstanceOfType(_transform))
                {
                    ReplaceTransform((Transform)Cloner.CreateInstance(componentType));
                }
                return _transform;
            }
            foreach (RequireComponent req in componentType.GetCustomAttributes<RequireComponent>(true))
            {
                if (GetComponent(req.m_Type0) == null)
                {
                    AddComponent(req.m_Type0);
                }
            }
            Component c = (Component)Cloner.CreateInstance(componentType);
            Cloner.FillSerializedDefaults(c, 0);
            AttachComponent(c);
            EngineLoop.ComponentAdded(c);
            return c;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        }

        public T[] GetComponents<T>()
        {
            return components.Where(c => !c.destroyed).OfType<T>().ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return SelfAndDescendants(includeInactive).SelectMany(g => g.GetComponents<T>()).ToArray();
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponentsInChildren<T>(includeInactive));
        }

        public T GetComponentInParent<T>()
        {
            return GetComponentInParent<T>(false);
        }

        public T GetComponentInParent<T>(bool includeInactive)
        {
            return GetComponentsInParent<T>(includeInactive).FirstOrDefault();
        }

        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            List<T> result = new List<T>();
            for (Transform t = _transform; t != null; t = t.parent)
            {
                if (includeInactive || t.gameObject.activeInHierarchy)
                {
                    result.AddRange(t.gameObject.GetComponents<T>());
                }
            }
            return result.ToArray();
        }

        internal IEnumerable<GameObject> SelfAndDescendants(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                yield break;
            }
            yield return this;
            foreach (Transform child in _transform.children.ToList())
            {
                foreach (GameObject g in child.gameObject.SelfAndDescendants(includeInactive))
                {
                    yield return g;
                }
            }
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in components.ToList())
            {
                if (c.destroyed)
                {
                    continue;
                }
                received |= EngineLoop.Invoke(c, methodName, value);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            if (name.Contains('/'))
            {
                bool rooted = name.StartsWith("/");
                string[] parts = name.Trim('/').Split('/');
                foreach (GameObject root in EngineLoop.SceneObjects().Where(g => g.transform.parent == null && g.activeSelf))
                {
                    if (root.name == parts[0])
                    {
                        Transform found = parts.Length == 1 ? root.transform : root.transform.Find(string.Join("/", parts.Skip(1)));
                        if (found != null && found.gameObject.activeInHierarchy)
                        {
                            return found.gameObject;
                        }
                    }
                }
                if (rooted)
                {
                    return null;
                }
                foreach (GameObject g in EngineLoop.SceneObjects().Where(g => g.activeInHierarchy && g.name == parts[0]))
                {
                    Transform found = parts.Length == 1 ? g.transform : g.transform.Find(string.Join("/", parts.Skip(1)));
                    if (found != null && found.gameObject.activeInHierarchy)
                    {
                        return found.gameObject;
                    }
                }
                return null;
            }
            return EngineLoop.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        /// <summary>
        /// A tag that is not defined gives an empty array here, and so null from
        /// FindGameObjectWithTag; Unity throws for such a tag.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return EngineLoop.SceneObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }
    }

    public enum PrimitiveType { Sphere = 0 }

    public class Component : Object
    {
        [NonSerialized] internal GameObject gameObjectInternal;
        [NonSerialized] internal bool awoken;
        [NonSerialized] internal long sequence;

        public GameObject gameObject => gameObjectInternal;

        public Transform transform => gameObjectInternal?.transform;

        public string tag
        {
            get => gameObjectInternal.tag;
            set => gameObjectInternal.tag = value;
        }

        public override string name
        {
            get => gameObjectInternal != null ? gameObjectInternal.name : base.name;
            set
            {
                if (gameObjectInternal != null)
                {
                    gameObjectInternal.name = value;
                }
                base.name = value;
            }
        }

        public bool CompareTag(string tag) => gameObjectInternal.CompareTag(tag);

        public T GetComponent<T>() => gameObjectInternal.GetComponent<T>();

        public T[] GetComponents<T>() => gameObjectInternal.GetComponents<T>();

        public T GetComponentInChildren<T>() => gameObjectInternal.GetComponentInChildren<T>(false);

        public T GetComponentInChildren<T>(bool includeInactive) => gameObjectInternal.GetComponentInChildren<T>(includeInactive);

        public T[] GetComponentsInChildren<T>() => gameObjectInternal.GetComponentsInChildren<T>(false);

        public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObjectInternal.GetComponentsInChildren<T>(includeInactive);

        public T GetComponentInParent<T>() => gameObjectInternal.GetComponentInParent<T>(false);

        public T GetComponentInParent<T>(bool includeInactive) => gameObjectInternal.GetComponentInParent<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        [NonSerialized] internal bool enabledInternal = true;
        [NonSerialized] internal bool onEnableCalled;

        public bool enabled
        {
            get => enabledInternal;
            set
            {
                if (enabledInternal == value)
                {
                    return;
                }
                bool wasActive = isActiveAndEnabled;
                enabledInternal = value;
                EngineLoop.EnabledChanged(this, wasActive);
            }
        }

        public bool isActiveAndEnabled => enabledInternal && !destroyed && gameObjectInternal != null && gameObjectInternal.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineLoop.StartCoroutine(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            EngineLoop.StopCoroutine(this, routine, null);
        }
    }
}
