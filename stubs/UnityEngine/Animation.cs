// Stand-in for Unity: Animator as a holder of its parameters; it plays no animation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        [NonSerialized] private readonly Dictionary<string, bool> _bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            _bools[name] = value;
        }
    }
}
