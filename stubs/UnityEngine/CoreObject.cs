// Stand-in for Unity: the base Object, its lookups and instantiation, and the script attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum FindObjectsSortMode { None = 0, InstanceID = 1 }

    public enum FindObjectsInactive { Exclude = 0, Include = 1 }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public enum Space { World = 0, Self = 1 }

    public class Object
    {
        private static int _nextId = 1;

        [NonSerialized] internal bool destroyed;
        [NonSerialized] private int _instanceId = _nextId++;

        [NonSerialized] private string _name = "";

        public virtual string name
        {
            get => _name;
            set => _name = value;
        }

        public int GetInstanceID()
        {
            return _instanceId;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        private static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn)
            {
                return an && bn;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return destroyed;
            }
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return _instanceId;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj))
            {
                EngineLoop.ScheduleDestroy(obj, t);
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsNull(obj))
            {
                EngineLoop.DestroyNow(obj);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null)
            {
                go.transform.root.gameObject.dontDestroyOnLoad = true;
            }
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Cloner.Clone(original, parent, false, null, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Cloner.Clone(original, null, true, position, rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Cloner.Clone(original, parent, true, position, rotation);
        }

        public static T FindAnyObjectByType<T>() where T : Object
        {
            return FindObjectsByType<T>(FindObjectsSortMode.None).FirstOrDefault();
        }

        public static T[] FindObjectsByType<T>(FindObjectsSortMode sortMode) where T : Object
        {
            return FindObjectsByType<T>(FindObjectsInactive.Exclude, sortMode);
        }

        /// <summary>
        /// sortMode is never read, so InstanceID still returns objects in scene-object order; Unity
        /// sorts them by instance ID.
        /// </summary>
        public static T[] FindObjectsByType<T>(FindObjectsInactive findObjectsInactive, FindObjectsSortMode sortMode) where T : Object
        {
            bool inactive = findObjectsInactive == FindObjectsInactive.Include;
            if (typeof(GameObject).IsAssignableFrom(typeof(T)))
            {
                return EngineLoop.SceneObjects().Where(g => inactive || g.activeInHierarchy).Cast<T>().ToArray();
            }
            return EngineLoop.SceneObjects()
                .Where(g => inactive || g.activeInHierarchy)
                .SelectMany(g => g.components)
                .OfType<T>()
                .Where(c => !(c is Behaviour b) || inactive || b.enabled)
                .ToArray();
        }
    }

    /// <summary>
    /// Deep copy of a GameObject hierarchy as Unity's Instantiate makes it: components are new
    /// instances of the same types with their serialized fields copied, and references into the
    /// copied hierarchy point at the copies.
    /// </summary>
    internal static class Cloner
    {
        public static Object Clone(Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject sourceGo = original as GameObject ?? (original as Component)?.gameObject;
            if (sourceGo == null)
            {
                Object copy = (Object)CreateInstance(original.GetType());
                CopyFields(original, copy, new Dictionary<object, object>());
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<object, object> map = new Dictionary<object, object>();
            List<GameObject> created = new List<GameObject>();
            bool wasBuilding = EngineLoop.deferLifecycle;
            EngineLoop.deferLifecycle = true;
            GameObject clone;
            try
            {
                clone = CloneObject(sourceGo, map, created);
                foreach (KeyValuePair<object, object> pair in map.ToList())
                {
                    if (pair.Key is Component)
                    {
                        CopyFields(pair.Key, pair.Value, map);
                    }
                }
            }
            finally
            {
                EngineLoop.deferLifecycle = wasBuilding;
            }
            clone.name = sourceGo.name + "(Clone)";
            Transform t = clone.transform;
            if (parent != null)
            {
                t.SetParent(parent, worldSpace && !position.HasValue);
            }
            if (position.HasValue)
            {
                t.position = position.Value;
                t.rotation = rotation.Value;
            }
            EngineLoop.Register(created);
            if (!wasBuilding)
            {
                EngineLoop.RunPendingAwake();
            }
            return original is GameObject ? (Object)clone : (Object)map[original];
        }

        private static GameObject CloneObject(GameObject source, Dictionary<object, object> map, List<GameObject> created)
        {
            GameObject copy = new GameObject(source.name, true);
            created.Add(copy);
            map[source] = copy;
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.activeSelfInternal = source.activeSelf;
            foreach (Component c in source.components)
            {
                Component cc;
                if (c is Transform)
                {
                    if (c.GetType() != copy.transform.GetType())
                    {
                        copy.ReplaceTransform((Transform)CreateInstance(c.GetType()));
                    }
                    cc = copy.transform;
                }
                else
                {
                    cc = (Component)CreateInstance(c.GetType());
                    cc.name = c.name;
                    copy.AttachComponent(cc);
                }
                map[c] = cc;
            }
            foreach (Transform child in source.transform.children.ToList())
            {
                GameObject childCopy = CloneObject(child.gameObject, map, created);
                childCopy.transform.SetParentRaw(copy.transform);
            }
            return copy;
        }

        internal static object CreateInstance(Type type)
        {
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor != null)
            {
                return ctor.Invoke(null);
            }
            return System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
        }

        private static readonly Assembly StubAssembly = typeof(Object).Assembly;

        private static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly && !(t.Assembly == StubAssembly))
                    {
                        continue;
                    }
                    if (t == typeof(Object) || t == typeof(Component))
                    {
                        continue;
                    }
                    bool serialized = t.Assembly == StubAssembly || f.IsPublic || f.GetCustomAttribute<SerializeField>() != null;
                    if (serialized)
                    {
                        yield return f;
                    }
                }
            }
        }

        private static void CopyFields(object source, object target, Dictionary<object, object> map)
        {
            foreach (FieldInfo f in SerializedFields(source.GetType()))
            {
                if (typeof(Delegate).IsAssignableFrom(f.FieldType))
                {
                    continue;
                }
                object value = CopyValue(f.GetValue(source), map, f.DeclaringType.Assembly == StubAssembly);
                if (value != NotSerialized)
                {
                    f.SetValue(target, value);
                }
            }
        }

        private static object CopyValue(object value, Dictionary<object, object> map, bool stubField)
        {
            if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum)
            {
                return value;
            }
            if (value is Object uo)
            {
                return map.TryGetValue(uo, out object mapped) ? mapped : uo;
            }
            Type type = value.GetType();
            if (type.IsValueType)
            {
                return value;
            }
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(Element(array.GetValue(i), map, stubField), i);
                }
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                {
                    copy.Add(Element(item, map, stubField));
                }
                return copy;
            }
            if (type.Assembly != typeof(object).Assembly && type.GetCustomAttribute<SerializableAttribute>() != null
                || stubField && type.Assembly == StubAssembly)
            {
                object copy = CreateInstance(type);
                CopyFields(value, copy, map);
                return copy;
            }
            // Unity does not serialize other types: the copy keeps what its constructor made.
            return stubField ? value : NotSerialized;
        }

        /// <summary>
        /// As Unity's serializer does for a new component, creates the null serialized fields of
        /// serializable classes, lists and arrays of the project's scripts.
        /// </summary>
        internal static void FillSerializedDefaults(object target, int depth)
        {
            // Objects are created only four classes deep below the component, and their own fields
            // stay null; Unity's serializer goes up to ten levels deep.
            if (depth > 3)
            {
                return;
            }
            foreach (FieldInfo f in SerializedFields(target.GetType()))
            {
                Type t = f.FieldType;
                if (f.DeclaringType.Assembly == StubAssembly || f.GetValue(target) != null || typeof(Object).IsAssignableFrom(t))
                {
                    continue;
                }
                if (t.IsArray)
                {
                    f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
                }
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)
                         || t.IsClass && !t.IsAbstract && t != typeof(string) && t.GetCustomAttribute<SerializableAttribute>() != null && t.Assembly != typeof(object).Assembly)
                {
                    object value = CreateInstance(t);
                    f.SetValue(target, value);
                    if (!(value is IList))
                    {
                        FillSerializedDefaults(value, depth + 1);
                    }
                }
            }
        }

        private static readonly object NotSerialized = new object();

        private static object Element(object item, Dictionary<object, object> map, bool stubField)
        {
            object value = CopyValue(item, map, stubField);
            return value == NotSerialized ? item : value;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        /// <summary>
        /// The text is dropped; Unity's attribute keeps it in its header field.
        /// </summary>
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class TooltipAttribute : Attribute
    {
        /// <summary>
        /// The text is dropped; Unity's attribute keeps it in its tooltip field.
        /// </summary>
        public TooltipAttribute(string tooltip) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute
    {
        /// <summary>
        /// The bounds are dropped; Unity's attribute keeps them in its min and max fields.
        /// </summary>
        public RangeAttribute(float min, float max) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultExecutionOrder : Attribute
    {
        public int order { get; }
        public DefaultExecutionOrder(int order) { this.order = order; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
    }

    public enum RuntimeInitializeLoadType
    {
        AfterSceneLoad = 0,
        BeforeSceneLoad = 1,
        AfterAssembliesLoaded = 2,
        BeforeSplashScreen = 3,
        SubsystemRegistration = 4
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeLoadType loadType { get; }
        public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType) { this.loadType = loadType; }
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// Only the constructor runs here; Unity's CreateInstance also calls the new object's Awake
        /// and OnEnable.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)Cloner.CreateInstance(typeof(T));
        }
    }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class FormerlySerializedAsAttribute : Attribute
    {
        /// <summary>
        /// oldName is dropped; Unity's attribute keeps it in its oldName property.
        /// </summary>
        public FormerlySerializedAsAttribute(string oldName) { }
    }
}
