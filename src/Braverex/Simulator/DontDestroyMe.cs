/*
 * Keeps one persistent GameObject per tag: Awake destroys this object when another object already
 * carries its tag, then calls DontDestroyOnLoad so it survives scene loads.
 */
using UnityEngine;

namespace Braverex.Simulator
{
    public class DontDestroyMe: MonoBehaviour
    {
        private string _ownTag;
        
        private bool _originalInstance = false;
        
        public void Awake() {
            // Keep a single instance per tag across scene loads
            _ownTag = gameObject.tag;
            if (GameObject.FindGameObjectsWithTag(_ownTag).Length > 1 && !_originalInstance) {
                Destroy(gameObject);
            }

            _originalInstance = true;
            DontDestroyOnLoad(gameObject);
        }
    }
}
