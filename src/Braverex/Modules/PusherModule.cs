using Braverex.Manager;
using UnityEngine;

namespace Braverex.Modules
{
  /// <summary>
  /// Module to turn on and off the pusher</summary>
  public class PusherModule : MonoBehaviour, IModule
  {
    protected BraverexManager m;
    private GameObject _pusherObject;

    /// <summary>
    /// Gets a string for what type of classification this module is at the highest level.</summary>
    /// <returns>A string containing the type of module this module is</returns>
    public string GetModuleInfo()
    {
      return "Pusher Module";
    }

    /// <summary>
    /// Gets a string for what version the module is.</summary>
    /// <returns>String holding the module Version</returns>
    public string GetModuleVersion()
    {
      return "v1";
    }

    /// <summary>
    /// Turn off pusher</summary>
    public void Shutdown()
    {
      _pusherObject.SetActive(false);
    }

    /// <summary>
    /// Used to get a proper reference startup. </summary>
    private void Start()
    {
      var framework = GetComponent<BraverexFramework>();
      Startup(framework.GetBraverexManager());
    }

    /// <summary>
    /// Turn on pusher</summary>
    public void Startup(BraverexManager manager)
    {
      m = manager;
      _pusherObject = gameObject.transform.Find("body/pusher").gameObject;
      _pusherObject.SetActive(true);
    }
  }
}
