/*
 * Per-robot hub made by BraverexFramework.Start once the IRob is attached. The modules sit as
 * components on the robot's root object and start themselves in their own Start, taking this
 * manager from the framework; they find each other through GetModuleInstance, which matches by
 * assignability, so an interface and a concrete class both work as keys. Startup applies the
 * robot's module list: a module whose entry has loadModule false is disabled before its Start can
 * run, so it never starts, and a module whose entry has loadModule true is enabled. Modules with
 * no entry keep the state they have on the robot. A component counts as the module named by a
 * ModuleEnum member when its class, a base class, or one of its interfaces without the leading
 * "I" carries that name. Shutdown shuts down every started IModule once, however often it is
 * called. The Log methods write to Unity's console as "tag: message".
 */
using System;
using System.Collections.Generic;
using Braverex.Modules;
using Braverex.Simulator;
using UnityEngine;

namespace Braverex.Manager
{
    public class BraverexManager
    {
        private static string TAG = "BraverexManager";

        private readonly List<ModuleConfig> _modulesConfig;
        private readonly BraverexFramework _framework;

        /// <summary>
        /// True between Startup and the first Shutdown; a second Shutdown then does nothing.
        /// </summary>
        private bool _running;

        private BraverexManager(List<ModuleConfig> modulesConfig, BraverexFramework framework)
        {
            _modulesConfig = modulesConfig ?? new List<ModuleConfig>();
            _framework = framework;
        }

        /// <summary>
        /// Makes the manager of one robot. The list is kept by reference, so it is read as it is
        /// when Startup runs.
        /// </summary>
        public static BraverexManager Instantiate(List<ModuleConfig> modulesConfig, BraverexFramework framework)
        {
            if (framework == null)
            {
                throw new ArgumentNullException(nameof(framework), "A BraverexManager needs the robot's BraverexFramework");
            }

            return new BraverexManager(modulesConfig, framework);
        }

        /// <summary>
        /// Applies the module list to the modules on the robot. Modules still start in their own
        /// Start, which runs only for enabled components.
        /// </summary>
        public void Startup()
        {
            foreach (MonoBehaviour component in _framework.GetComponents<MonoBehaviour>())
            {
                if (component == null || !TryGetModuleName(component.GetType(), out BraverexSimContext.ModuleEnum moduleName))
                {
                    continue;
                }

                ModuleConfig config = GetModuleConfig(moduleName);
                if (config != null && !config.loadModule)
                {
                    component.enabled = false;
                    Log(LogLvl.DEBUG, TAG, "Module " + moduleName + " is configured off and does not start");
                    continue;
                }

                if (config != null)
                {
                    component.enabled = true;
                }

                if (component.enabled)
                {
                    Log(LogLvl.DEBUG, TAG, "Module " + moduleName + " loaded" + DescribeModule(component));
                }
            }

            _running = true;
        }

        /// <summary>
        /// Shuts down the modules that were loaded, each on its own so that one failure does not
        /// keep the others running. Modules configured off or left disabled never started and are
        /// skipped.
        /// </summary>
        public void Shutdown()
        {
            if (!_running)
            {
                return;
            }
            _running = false;

            // The framework may be in its own OnDestroy; components already destroyed compare
            // equal to null and are skipped.
            if (_framework == null)
            {
                return;
            }

            foreach (MonoBehaviour component in _framework.GetComponents<MonoBehaviour>())
            {
                if (component == null || !(component is IModule module) || !IsLoaded(component))
                {
                    continue;
                }

                try
                {
                    module.Shutdown();
                }
                catch (Exception e)
                {
                    LogError(TAG, "Error shutting down module " + component.GetType().Name, e);
                }
            }
        }

        /// <summary>
        /// Returns the robot's first component that is an instance of moduleType, preferring a
        /// loaded module over one configured off or disabled, or null when there is none. E.g.
        /// typeof(IRemoteControlModule) and typeof(RemoteControlModule) both return the
        /// RemoteControlModule.
        /// </summary>
        public object GetModuleInstance(Type moduleType)
        {
            if (moduleType == null || _framework == null)
            {
                return null;
            }

            object notLoaded = null;
            foreach (MonoBehaviour component in _framework.GetComponents<MonoBehaviour>())
            {
                if (component == null || !moduleType.IsInstanceOfType(component))
                {
                    continue;
                }

                if (IsLoaded(component))
                {
                    return component;
                }

                if (notLoaded == null)
                {
                    notLoaded = component;
                }
            }

            return notLoaded;
        }

        public IRob GetIRob()
        {
            return _framework.GetIRob();
        }

        public BraverexFramework GetFramework()
        {
            return _framework;
        }

        public void Log(string tag, string msg)
        {
            Log(LogLvl.DEBUG, tag, msg);
        }

        public void Log(LogLvl lvl, string tag, string msg)
        {
            if (lvl == LogLvl.ERROR)
            {
                Debug.LogError(tag + ": " + msg);
            }
            else
            {
                Debug.Log(tag + ": " + msg);
            }
        }

        /// <summary>
        /// Writes the message and, when given, the exception with its stack trace.
        /// </summary>
        public void LogError(string tag, string msg, Exception e)
        {
            if (e != null)
            {
                Debug.LogError(tag + ": " + msg + "\n" + e);
            }
            else
            {
                Debug.LogError(tag + ": " + msg);
            }
        }

        /// <summary>
        /// The first entry for a module decides, as in BraverexFramework.IsModuleEnabled; null
        /// when the list has none.
        /// </summary>
        private ModuleConfig GetModuleConfig(BraverexSimContext.ModuleEnum moduleName)
        {
            foreach (ModuleConfig config in _modulesConfig)
            {
                if (config != null && config.moduleName == moduleName)
                {
                    return config;
                }
            }

            return null;
        }

        /// <summary>
        /// A component is loaded when it is enabled and its module, if it names one, is not
        /// configured off.
        /// </summary>
        private bool IsLoaded(MonoBehaviour component)
        {
            if (!component.enabled)
            {
                return false;
            }

            if (TryGetModuleName(component.GetType(), out BraverexSimContext.ModuleEnum moduleName))
            {
                ModuleConfig config = GetModuleConfig(moduleName);
                return config == null || config.loadModule;
            }

            return true;
        }

        /// <summary>
        /// E.g. RemoteRobModule names RemoteRobModule by its class, and a class implementing
        /// ILoggingModule names LoggingModule. The class chain is checked before the interfaces.
        /// </summary>
        private static bool TryGetModuleName(Type type, out BraverexSimContext.ModuleEnum moduleName)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                if (Enum.TryParse(t.Name, false, out moduleName) && Enum.IsDefined(typeof(BraverexSimContext.ModuleEnum), moduleName))
                {
                    return true;
                }
            }

            foreach (Type i in type.GetInterfaces())
            {
                if (i.Name.Length > 1 && i.Name[0] == 'I'
                    && Enum.TryParse(i.Name.Substring(1), false, out moduleName)
                    && Enum.IsDefined(typeof(BraverexSimContext.ModuleEnum), moduleName))
                {
                    return true;
                }
            }

            moduleName = default;
            return false;
        }

        private static string DescribeModule(MonoBehaviour component)
        {
            if (component is IModule module)
            {
                return " (" + module.GetModuleInfo() + " " + module.GetModuleVersion() + ")";
            }

            return "";
        }
    }
}
