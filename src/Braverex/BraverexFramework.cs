/*
 * Sets up one simulated robot when it starts. It chooses simple or full physics, switches the
 * matching wheel and body components, attaches the IRob implementation for the robot type, then
 * creates and starts the BraverexManager from the module list. Other code reaches the manager and
 * IRob made in Start through the getters. The framework registers with LockstepManager while
 * enabled. The manager is shut down both on destroy and on application quit, so Shutdown can be
 * reached twice.
 */
using System.Collections.Generic;
using System.Linq;
using NWH.WheelController3D;
using Braverex.Manager;
using Braverex.Simulator;
using Braverex.Simulator.UI;
using NWH.NPhysics;
using UnityEngine;

namespace Braverex
{
    public class BraverexFramework : MonoBehaviour
    {
        public List<ModuleConfig> modulesConfig = new List<ModuleConfig>();
        
        private BraverexManager _manager;
        private IRob _iRob;
        
        public string BraverexID;
        public int BraverexIDX;
        public UIController BraverexSimUIController;
        public BraverexSimContext.RobotTypes RobotType;
        public GameObject smartphone;
        public bool SimplerPhysics;

        // Start is called before the first frame update
        void Start()
        {
            // Headless runs default to simpler physics unless an explicit override exists.
            // Interactive runs use the override first, then the "SimplerRobotPhysics" preference,
            // where only the value 1 selects simpler physics and a missing key reads as 0.
            if (BraverexSimContext.IsHeadless)
            {
                SimplerPhysics = BraverexSimContext.HasSimplerPhysicsOverride ? BraverexSimContext.SimplerPhysicsOverride : true;
            }
            else if (BraverexSimContext.HasSimplerPhysicsOverride)
            {
                SimplerPhysics = BraverexSimContext.SimplerPhysicsOverride;
            }
            else
            {
                SimplerPhysics = (PlayerPrefs.GetInt("SimplerRobotPhysics") == 1);          
            }

            // The physics-based parts and the non-physics controller are switched in opposite
            // directions, so only one drive path is active when both are present.
            if (gameObject.GetComponent<WheelColliderController>() != null)
            {
                gameObject.GetComponent<WheelColliderController>().enabled = !SimplerPhysics;
            }

            if (gameObject.GetComponent<WheelNonPhysicsController>() != null)
            {
                gameObject.GetComponent<WheelNonPhysicsController>().enabled = SimplerPhysics;
            }

            if(gameObject.GetComponent<NRigidbody>() != null)
            {
                gameObject.GetComponent<NRigidbody>().enabled = !SimplerPhysics;
            }

            if (gameObject.GetComponent<CenterOfMass>() != null)
            {
                gameObject.GetComponent<CenterOfMass>().enabled = !SimplerPhysics ;
            }

            // Passing true includes inactive children, so wheels on disabled child objects are
            // switched as well.
            foreach (var wheelController in gameObject.GetComponentsInChildren<WheelController>(true))
            {
                wheelController.enabled = !SimplerPhysics;
            }

            // If simpler physics is chosen but there is no WheelNonPhysicsController, the physics
            // components are turned back on so the body is not left with every drive component
            // off; child WheelController components stay disabled.
            if (SimplerPhysics && gameObject.GetComponent<WheelColliderController>() != null && gameObject.GetComponent<WheelNonPhysicsController>() == null)
            {
                gameObject.GetComponent<WheelColliderController>().enabled = true;
            }

            if (SimplerPhysics && gameObject.GetComponent<NRigidbody>() != null && gameObject.GetComponent<WheelNonPhysicsController>() == null)
            {
                gameObject.GetComponent<NRigidbody>().enabled = true;
            }
            
            if (SimplerPhysics && gameObject.GetComponent<CenterOfMass>() != null && gameObject.GetComponent<WheelNonPhysicsController>() == null)
            {
                gameObject.GetComponent<CenterOfMass>().enabled = true;
            }
            
            if (RobotType == BraverexSimContext.RobotTypes.AGV)
            {
                _iRob = gameObject.AddComponent<AGVRob>();
            }
            else
            {
                _iRob = gameObject.AddComponent<DefaultRob>();
            }
            // The IRob receives the same physics choice the components were set to.
            _iRob.SetSimplerPhysics(SimplerPhysics);

            // Instantiate Manager before any robot can access it on its Start()
            _manager = Braverex.Manager.BraverexManager.Instantiate(modulesConfig, this);
            
            UIController uiController = null;
            // The UI is found by the object name "BraverexInterface". If that object or its
            // UIController is missing, BraverexSimUIController keeps whatever was assigned in the
            // Inspector.
            if (GameObject.Find("BraverexInterface") != null)
            {
                uiController = GameObject.Find("BraverexInterface").gameObject.GetComponent<UIController>();
            }

            if (uiController != null)
            {
                BraverexSimUIController = uiController;
            }
            
            // Startup runs last, after the IRob and the UI controller are in place.
            _manager.Startup();
        }

        void FixedUpdate()
        {

        }

        public Braverex.Manager.BraverexManager GetBraverexManager()
        {
            return _manager;
        }

        public IRob GetIRob()
        {
            return _iRob;
        }

        public Braverex.Simulator.UI.UIController GetUIController()
        {
            return BraverexSimUIController;
        }

        private void OnEnable()
        {
            // Registration happens on every enable, while removal happens only on destroy.
            LockstepManager.RegisterFramework(this);
        }

        private void OnDestroy()
        {
            LockstepManager.UnregisterFramework(this);
            Debug.Log("Destroyed Braverex Framework. Shutting Down Manager.");
            // The null check covers a framework destroyed before its Start created the manager.
            _manager?.Shutdown();
        }

        private void OnApplicationQuit()
        {
            Debug.Log("Quitting App. Shutting Down Manager.");
            _manager?.Shutdown();
        }

        /// <summary>
        /// Checks whether the module for a specific type is enabled or not.
        /// </summary>
        public bool IsModuleEnabled(BraverexSimContext.ModuleEnum module)
        {
            // Only the first config entry for the module counts, so a later duplicate is ignored;
            // a module with no entry reports false.
            List<ModuleConfig> modules = modulesConfig.Where(m => m.moduleName == module).ToList();
            if (modules.Count == 0) return false;
            return modules.First().loadModule;
        }
    }
}
