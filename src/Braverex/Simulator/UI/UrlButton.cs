/*
 * Opens the url field through Application.OpenURL when OpenURL is called.
 */
using UnityEngine;

namespace Braverex.Simulator.UI
{
    public class UrlButton : MonoBehaviour
    {
        public string url;
        
        public void OpenURL()
        {
            Application.OpenURL(url);
        }
    }
}
