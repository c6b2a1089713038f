// Stand-in for Unity's events: UnityAction delegates and UnityEvents whose listeners really run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    /// <summary>
    /// A call bound in the Inspector: a target object and one of its public methods, called with
    /// no argument, with the event's arguments, or with one fixed argument. It is serialized, so
    /// Instantiate copies it and points a target inside the copied hierarchy at the copy.
    /// </summary>
    [Serializable]
    public sealed class PersistentCall
    {
        public enum Mode
        {
            Void = 0,
            EventDefined = 1,
            Fixed = 2
        }

        public Object target;
        public string methodName;
        public Mode mode;
        public object argument;
    }

    /// <summary>
    /// Listeners of an event. Inspector-bound calls (persistent) run first, in the order they were
    /// added, then the listeners added at run time. Run-time listeners are not serialized, so a
    /// copy made by Instantiate starts without them, as in Unity.
    /// </summary>
    [Serializable]
    public abstract class UnityEventBase
    {
        private List<PersistentCall> _persistentCalls = new List<PersistentCall>();

        [NonSerialized]
        private List<Delegate> _runtimeCalls = new List<Delegate>();

        /// <summary>
        /// Stand-in for binding a call in the Inspector: the target's public method is called with
        /// no argument. The target must be a Unity object (usually a component).
        /// </summary>
        public void AddPersistentListener(Object target, string methodName)
        {
            AddPersistent(target, methodName, PersistentCall.Mode.Void, null);
        }

        /// <summary>
        /// Stand-in for an Inspector-bound call with one fixed argument (a number, string, bool,
        /// enum or Unity object).
        /// </summary>
        public void AddPersistentListener(Object target, string methodName, object argument)
        {
            AddPersistent(target, methodName, PersistentCall.Mode.Fixed, argument);
        }

        /// <summary>
        /// Stand-in for an Inspector-bound call that receives the event's own arguments.
        /// </summary>
        public void AddPersistentListenerWithEventArguments(Object target, string methodName)
        {
            AddPersistent(target, methodName, PersistentCall.Mode.EventDefined, null);
        }

        private void AddPersistent(Object target, string methodName, PersistentCall.Mode mode, object argument)
        {
            if (ReferenceEquals(target, null))
            {
                throw new ArgumentNullException(nameof(target));
            }
            _persistentCalls.Add(new PersistentCall
            {
                target = target,
                methodName = methodName,
                mode = mode,
                argument = argument
            });
        }

        protected void AddCall(Delegate call)
        {
            if (call != null)
            {
                _runtimeCalls.Add(call);
            }
        }

        protected void RemoveCall(Delegate call)
        {
            _runtimeCalls.RemoveAll(d => d.Equals(call));
        }

        /// <summary>Removes the listeners added at run time; Inspector-bound calls stay.</summary>
        public void RemoveAllListeners()
        {
            _runtimeCalls.Clear();
        }

        /// <summary>
        /// Runs every listener with the given arguments. Listeners added or removed while it runs
        /// take effect from the next invocation.
        /// </summary>
        protected void InvokeAll(object[] args)
        {
            PersistentCall[] persistent = _persistentCalls.ToArray();
            Delegate[] runtime = _runtimeCalls.ToArray();
            foreach (PersistentCall call in persistent)
            {
                InvokePersistent(call, args);
            }
            foreach (Delegate call in runtime)
            {
                InvokeRuntime(call, args);
            }
        }

        protected virtual void InvokeRuntime(Delegate call, object[] args)
        {
            call.DynamicInvoke(args);
        }

        private static void InvokePersistent(PersistentCall call, object[] args)
        {
            // A destroyed target is skipped, as Unity skips calls whose target is gone.
            if (call.target == null || string.IsNullOrEmpty(call.methodName))
            {
                return;
            }
            object[] callArgs;
            switch (call.mode)
            {
                case PersistentCall.Mode.EventDefined:
                    callArgs = args;
                    break;
                case PersistentCall.Mode.Fixed:
                    callArgs = new[] { call.argument };
                    break;
                default:
                    callArgs = Array.Empty<object>();
                    break;
            }
            MethodInfo method = call.target.GetType()
                .GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(m => m.Name == call.methodName && m.GetParameters().Length == callArgs.Length);
            if (method == null)
            {
                Debug.LogError("Missing method " + call.methodName + " on " + call.target.GetType().Name +
                               " for a persistent event call");
                return;
            }
            try
            {
                method.Invoke(call.target, callArgs);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call)
        {
            AddCall(call);
        }

        public void RemoveListener(UnityAction call)
        {
            RemoveCall(call);
        }

        public void Invoke()
        {
            InvokeAll(Array.Empty<object>());
        }

        protected override void InvokeRuntime(Delegate call, object[] args)
        {
            ((UnityAction)call)();
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call)
        {
            AddCall(call);
        }

        public void Invoke(T0 arg0)
        {
            InvokeAll(new object[] { arg0 });
        }

        protected override void InvokeRuntime(Delegate call, object[] args)
        {
            ((UnityAction<T0>)call)((T0)args[0]);
        }
    }

    [Serializable]
    public class UnityEvent<T0, T1> : UnityEventBase
    {
        protected override void InvokeRuntime(Delegate call, object[] args)
        {
            ((UnityAction<T0, T1>)call)((T0)args[0], (T1)args[1]);
        }
    }
}
