/*
 * Base for camera stream modules: holds the smartphone camera to stream and the manager that
 * subclasses store in Startup, and declares the lifecycle, frame-rate and sync-id calls they
 * implement.
 */
using Braverex.Manager;
using Braverex.Simulator;
using System.Net.Sockets;
using UnityEngine;

namespace Braverex.Modules
{
    public abstract class ACameraStreamModule : MonoBehaviour, ICameraStreamModule, IModule
    {
        public Camera smartphoneCamera;

        protected BraverexManager _manager;
        
        public abstract string GetModuleInfo();

        public abstract string GetModuleVersion();

        public abstract void SetFps(int fps);

        public abstract void SetSyncId(int id);

        public abstract void Shutdown();

        public abstract void Startup(BraverexManager manager);
    }
}
