/*
 * Spells out, once for each simulator component, a use of the UnityEngine.Object equality,
 * inequality or bool-conversion operator, along with a matching StaticFunctionInvoker
 * instantiation, so that an ahead-of-time build keeps code for them. Every stub has the same
 * shape: null locals typed as UnityEngine.Object, one operator use whose result is never read, an
 * invoker built from null, and two Invoke calls. Because the locals are typed as
 * UnityEngine.Object and not as the component in the method name, every stub binds to the same
 * base-class operators and the same generic invoker types. Only the method name ties a stub to a
 * component. The stubs share no state and need no call order.
 */
using Unity.VisualScripting;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// [Preserve] keeps Unity's managed code stripping from removing this method, which nothing
        /// here calls; without it the operator and invoker references below could be dropped from
        /// the build. The == used is UnityEngine.Object's own operator, which also treats a
        /// destroyed object as equal to null.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_UI_UIController_op_Equality()
        {
            // A null local is enough for the compiler to bind and emit the operator call; no scene
            // object or component instance is needed.
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // With both operands null, UnityEngine.Object's == evaluates to true; result is stored
            // only so the expression is kept, and it is never read.
            var result = a == b;

            // The type arguments list the two parameter types followed by the return type,
            // matching == as (Object, Object) -> bool. The invoker is built from null and not from
            // an operator's method, so it exists only to make the generic type appear in the
            // build.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            // The target is null because the operator is static; a and b fill the invoker's two
            // typed parameters in order.
            function0.Invoke(null, a, b);
            // The call that passes only a target is written next to the full call so the build
            // keeps both Invoke call shapes for this invoker type.
            function0.Invoke(null);
        }

        /// <summary>
        /// Mirrors the equality stub but refers to UnityEngine.Object's != operator. With two null
        /// operands it yields false, and comparing a destroyed object with null also yields false.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_UI_UIController_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // a != b is the negation of a == b here, so two nulls give false; the value is
            // discarded like the equality result.
            var result = a != b;

            // This is the same three-type instantiation as the equality stub, because != has the
            // same (Object, Object) -> bool signature.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Refers to UnityEngine.Object's implicit conversion to bool, the existence test a visual
        /// script uses when it branches on an object. A null or destroyed object converts to false,
        /// so result is false here.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_UI_UrlButton_op_Implicit()
        {
            UnityEngine.Object a = null;
            // Writing the cast explicitly still resolves to the implicit bool operator, so this
            // line is what keeps that conversion in the build.
            var result = (System.Boolean)a;

            // A unary operator needs only two type arguments: the Object operand first, then the
            // bool return type.
            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            // a is the only argument because the conversion takes one operand; the leading null
            // again stands in the target slot of a static call.
            function0.Invoke(null, a);
            // Target-only call, paired with the one above in the same way as in the comparison
            // stubs.
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for UrlButton. It binds exactly like the UIController stub, because only
        /// the method name differs.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_UI_UrlButton_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // Both operands are null, so the comparison gives true, as in every equality stub.
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Completes UrlButton's trio of truth test, equality and inequality; with two nulls, !=
        /// gives false.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_UI_UrlButton_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            // This invoker instantiation has already been written by earlier stubs; repeating it
            // adds nothing new to the build, but it keeps each component's set complete.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Truth-test stub for WorldCustomSelector. The cast evaluates to false for the null local,
        /// just as it does for UrlButton.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_UI_WorldCustomSelector_op_Implicit()
        {
            UnityEngine.Object a = null;
            // If a referred to a live object, this conversion would give true; it gives false both
            // for null and for an object that has been destroyed.
            var result = (System.Boolean)a;

            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for WorldCustomSelector. Its invoker type matches every other equality and
        /// inequality stub here.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_UI_WorldCustomSelector_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for WorldCustomSelector, built in the same way, with the same discarded
        /// false result for two nulls.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_UI_WorldCustomSelector_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Existence-test stub for WorldSelector. The conversion returns true only for a non-null
        /// object that has not been destroyed.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_UI_WorldSelector_op_Implicit()
        {
            UnityEngine.Object a = null;
            // Evaluates to false because a is null.
            var result = (System.Boolean)a;

            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for WorldSelector. If a held a live object and b were null, == would
        /// return false; two nulls, as here, give true.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_UI_WorldSelector_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for WorldSelector, with the same operands and a false result.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_UI_WorldSelector_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            // Same invoker type as the equality stub above.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Module stubs begin here. ItemLoadController gets the same trio of bool conversion,
        /// equality and inequality as the interface components.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Modules_ItemLoadController_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (System.Boolean)a;

            // This is the same two-type invoker instantiation that every truth-test stub here
            // uses.
            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for ItemLoadController. Both locals are UnityEngine.Object, so no operator
        /// particular to the module is referenced.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Modules_ItemLoadController_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for ItemLoadController.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Modules_ItemLoadController_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Truth-test stub for SimLoadUnloadModule; the null local converts to false.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Modules_SimLoadUnloadModule_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (System.Boolean)a;

            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for SimLoadUnloadModule. Two nulls compare as true.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Modules_SimLoadUnloadModule_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for SimLoadUnloadModule, which closes the module group.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Modules_SimLoadUnloadModule_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Task and waypoint stubs begin here with TaskManager's bool conversion. Like every other
        /// stub, it uses UnityEngine.Object operands.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_TaskManager_op_Implicit()
        {
            UnityEngine.Object a = null;
            // The cast yields false for the null local; the stored value is never read.
            var result = (System.Boolean)a;

            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for TaskManager.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_TaskManager_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for TaskManager.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_TaskManager_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Truth-test stub for SubWaypointHandle. A visual script that checks whether such a handle
        /// still exists relies on this conversion.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_SubWaypointHandle_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (System.Boolean)a;

            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for SubWaypointHandle; a == b is true for the two null locals.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_SubWaypointHandle_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for SubWaypointHandle.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_SubWaypointHandle_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Truth-test stub for WayPointMarker. The name's capitalisation differs from the other
        /// waypoint stubs and follows the component it names.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_WayPointMarker_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (System.Boolean)a;

            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for WayPointMarker.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_WayPointMarker_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for WayPointMarker.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_WayPointMarker_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Truth-test stub for WaypointHandle.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_WaypointHandle_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (System.Boolean)a;

            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for WaypointHandle. A comparison between a destroyed handle and null would
        /// also give true under this operator.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_WaypointHandle_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for WaypointHandle.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_WaypointHandle_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Truth-test stub for WaypointManager.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_WaypointManager_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (System.Boolean)a;

            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for WaypointManager.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_WaypointManager_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for WaypointManager.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_WaypointManager_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Truth-test stub for WaypointSubTaskManager, the last component in the task group.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_WaypointSubTaskManager_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (System.Boolean)a;

            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for WaypointSubTaskManager.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_WaypointSubTaskManager_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for WaypointSubTaskManager.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_ITS_Tasks_WaypointSubTaskManager_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Scene controller stubs begin here with AvoidFallingRandomSceneController. The pattern is
        /// unchanged: a null UnityEngine.Object converted to bool gives false.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_AvoidFallingRandomSceneController_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (System.Boolean)a;

            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for AvoidFallingRandomSceneController.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_AvoidFallingRandomSceneController_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for AvoidFallingRandomSceneController.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_AvoidFallingRandomSceneController_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Truth-test stub for BallTrackerRandomSceneController.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_BallTrackerRandomSceneController_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (System.Boolean)a;

            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for BallTrackerRandomSceneController.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_BallTrackerRandomSceneController_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for BallTrackerRandomSceneController.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_BallTrackerRandomSceneController_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Truth-test stub for BoxesArUcosRandomScene.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_BoxesArUcosRandomScene_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (System.Boolean)a;

            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for BoxesArUcosRandomScene.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_BoxesArUcosRandomScene_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for BoxesArUcosRandomScene.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_BoxesArUcosRandomScene_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Truth-test stub for ColorNavigationRandomSceneController.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_ColorNavigationRandomSceneController_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (System.Boolean)a;

            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for ColorNavigationRandomSceneController.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_ColorNavigationRandomSceneController_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for ColorNavigationRandomSceneController.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_ColorNavigationRandomSceneController_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Truth-test stub for FloorScaler.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_FloorScaler_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (System.Boolean)a;

            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for FloorScaler.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_FloorScaler_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for FloorScaler.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_FloorScaler_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Truth-test stub for FourWallsCilinderSceneController.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_FourWallsCilinderSceneController_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (System.Boolean)a;

            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for FourWallsCilinderSceneController.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_FourWallsCilinderSceneController_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for FourWallsCilinderSceneController.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_FourWallsCilinderSceneController_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a != b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a, b);
            function0.Invoke(null);
        }

        /// <summary>
        /// Truth-test stub for FourWallsSceneController. Its invoker and conversion bind exactly as
        /// in the first truth-test stub.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_FourWallsSceneController_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (System.Boolean)a;

            StaticFunctionInvoker<UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);

            function0.Invoke(null, a);
            function0.Invoke(null);
        }

        /// <summary>
        /// Equality stub for FourWallsSceneController. As in every equality stub, a == b on two
        /// null locals gives true.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_Scenes_FourWallsSceneController_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = a == b;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> function0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);

            // Target null plus both operands: the same call shape as in every comparison stub
            // above.
            function0.Invoke(null, a, b);
            // Target-only call that ends this stub. Like the others, it exists only so the build
            // keeps this Invoke form.
            function0.Invoke(null);
        }
    }
}
