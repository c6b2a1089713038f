// Stand-in for the text-to-speech package's shared helpers (namespace Crosstales.Common.Util).
using UnityEngine;

namespace Crosstales.Common.Util
{
    /// <summary>The one live component of a type: the one in the loaded scenes, or a new one kept across scene loads.</summary>
    public static class Singleton<T> where T : MonoBehaviour
    {
        public static T Instance
        {
            get
            {
                T found = Object.FindAnyObjectByType<T>();
                if (found != null)
                {
                    return found;
                }
                GameObject holder = new GameObject(typeof(T).Name);
                Object.DontDestroyOnLoad(holder);
                return holder.AddComponent<T>();
            }
        }
    }
}
