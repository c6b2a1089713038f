/*
 * Shows the robot's object pusher: Start passes the manager to Startup, which finds the
 * "body/pusher_objects" child and activates it. Shutdown hides it again and relies on Startup
 * having set the reference first.
 */
using Braverex.Manager;
using UnityEngine;

namespace Braverex.Modules
{
    public class ObjectPusherModule : MonoBehaviour, IModule
    {
        protected BraverexManager m;

        private GameObject _pusherObject;

        public string GetModuleInfo()
        {
            return "Object Pusher Module";
        }

        public string GetModuleVersion()
        {
            return "v1";
        }

        public void Shutdown()
        {
            _pusherObject.SetActive(false);
        }

        private void Start()
        {
            BraverexFramework frameworkInstance = GetComponent<BraverexFramework>();

            Startup(frameworkInstance.GetBraverexManager());
        }

        public void Startup(BraverexManager manager)
        {
            m = manager;
            
            // Found by path under the robot, so the model must contain this child before Startup
            // runs.
            _pusherObject = gameObject.transform.Find("body/pusher_objects").gameObject;
            _pusherObject.SetActive(true);
        }
    }
}
