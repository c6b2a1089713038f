/*
 * Gives the build a static reference to UnityEngine.Object's inequality operator and to
 * StaticFunctionInvoker<Object, Object, bool>, so that Visual Scripting can still use both;
 * [Preserve] keeps the method itself.
 */
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        [Preserve]
        public static void UnityEngine_Experimental_XR_Interaction_BasePoseProvider_op_Inequality()
        {
            Object a = null;
            Object b = null;
            var _ = a != b;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(default);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }
    }
}
