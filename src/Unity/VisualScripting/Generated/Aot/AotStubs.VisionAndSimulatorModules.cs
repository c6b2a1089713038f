/*
 * Keeps the UnityEngine.Object operators, and the Visual Scripting invokers a graph needs to call
 * them, in ahead-of-time builds, with one stub per simulator type and operator. Each stub declares
 * typed null locals and evaluates one operator on them, which references that operator's method.
 * It then builds a StaticFunctionInvoker whose generic arguments match the operator and calls two
 * of its Invoke overloads, so those generic instantiations get compiled. Every local is typed
 * UnityEngine.Object, so all stubs bind to the same three base operators whatever type their name
 * carries. The stubs share no state, need no call order, and discard every value they compute.
 */
using System;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// [Preserve] stops the managed code stripper from removing this method. The body only
        /// references other code, so stripping the method would also drop the operator and invoker
        /// instantiations it pins.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ACameraStreamModule_op_Inequality()
        {
            // Both locals are null; their declared type, not their value, decides which operator
            // overload the compiler binds, here UnityEngine.Object's.
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            // The discard is required because a bare comparison is not a valid C# statement; the
            // result, false for null != null, is never read.
            _ = obj0 != (UnityEngine.Object)obj1;
            // The generic arguments mirror the operator's signature, two UnityEngine.Object
            // parameters and a bool result, so the AOT compiler emits exactly this closed invoker
            // type.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            // Calls the overload taking a target and both typed arguments; a static operator has
            // no instance, so default fills the target slot.
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            // References the overload that takes only the first argument, so that path is compiled
            // for this instantiation too; dropping either call could leave one overload out of the
            // build.
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Stub for UnityEngine.Object's implicit bool conversion, which yields true only for a
        /// non-null object that has not been destroyed; it has one parameter, so it needs a shorter
        /// invoker shape than the comparison stubs.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_CameraStreamModule_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            // Converting the null local gives false; the value is discarded, and the cast exists
            // only to reference the conversion operator.
            _ = (bool)obj0;
            // One parameter type plus the bool result, with the result last as in the
            // three-argument comparison invokers.
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Stub for equality; because both operands are typed UnityEngine.Object, this binds to
        /// that class's == overload, which counts a destroyed object as equal to null, rather than
        /// to plain reference equality.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_CameraStreamModule_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            // Both sides are null, so the comparison is true; the cast on the right repeats the
            // declared type and leaves overload resolution unchanged.
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Same body as the ACameraStreamModule inequality stub at the top, under the
        /// CameraStreamModule name; the bodies match because neither refers to its own type.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_CameraStreamModule_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            // null != null is false, the negation of the equality stub's true just above.
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// AObjectDetectionModule gets the same three stubs, conversion, equality and inequality,
        /// each a separate method carrying its own [Preserve].
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_AObjectDetectionModule_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            // Passes the single null argument to the typed overload, the one-parameter counterpart
            // of the two-argument call in the comparison stubs.
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for AObjectDetectionModule; its invoker is the same closed generic type as
        /// every other comparison stub here, so the repeated constructions all name one
        /// instantiation.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_AObjectDetectionModule_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for AObjectDetectionModule; UnityEngine.Object's != is the negation of
        /// its ==, so a destroyed object is not unequal to null, while a live one is.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_AObjectDetectionModule_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for DetectableObject; the method names follow
        /// Namespace_Type_op_Operator, reusing the metadata names C# gives user-defined operators:
        /// op_Implicit, op_Equality, op_Inequality.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_DetectableObject_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            // (bool) here is an explicit cast applied to an implicit operator, which C# allows and
            // binds to the same op_Implicit.
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for DetectableObject; across types only the method name varies, while the
        /// locals, operator and invoker type stay the same.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_DetectableObject_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for DetectableObject; the three statements after the locals each pin a
        /// different piece: the operator, the typed Invoke overload and the one-argument Invoke
        /// overload.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_DetectableObject_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for ObjectDetectionModule; with a null operand the conversion result is
        /// false, and a live object would give true.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ObjectDetectionModule_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for ObjectDetectionModule; null == null is true here, while a live object
        /// compared with null would be false.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ObjectDetectionModule_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for ObjectDetectionModule; nothing from the comparison or the invoker
        /// outlives the method, so stubs share no state and their order of running does not matter.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ObjectDetectionModule_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for AQRTrackingModule; its invoker's two type arguments are the single
        /// parameter and the bool result.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_AQRTrackingModule_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for AQRTrackingModule; giving a local a declared type with its own ==
        /// would bind that operator instead of UnityEngine.Object's, so the locals keep the base
        /// type.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_AQRTrackingModule_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for AQRTrackingModule; with two null operands its discarded result is
        /// false.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_AQRTrackingModule_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for QRTrackingModule; like every conversion stub, it builds only the
        /// single-parameter invoker and never the comparison shape.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_QRTrackingModule_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for QRTrackingModule; the typed Invoke call passes both null operands in
        /// declaration order, matching the invoker's parameter order.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_QRTrackingModule_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for QRTrackingModule; its invoker type is identical to the equality
        /// stub's because both operators take two UnityEngine.Object values and return bool.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_QRTrackingModule_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for ATagModule; the value of (bool) on null is false and is discarded.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ATagModule_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for ATagModule; true for its two null operands, by the base == rule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ATagModule_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for ATagModule, the third of its set; the same two Invoke overloads are
        /// referenced here as in every stub.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ATagModule_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for TagModuleSim; the Sim suffix is part of the type name only and
        /// changes nothing in the body.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_TagModuleSim_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for TagModuleSim; default for the target argument matches a static
        /// operator, which has no instance to call on.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_TagModuleSim_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for TagModuleSim; removing [Preserve] from any one stub leaves the
        /// others in place but lets the stripper remove that method.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_TagModuleSim_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// RobotTypePreferences opens the stubs whose names start with Braverex_Simulator rather than
        /// Braverex_Modules; the body is unchanged, since only the name carries the namespace.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_RobotTypePreferences_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for RobotTypePreferences; the operands are typed UnityEngine.Object, so
        /// the comparison uses the base == rule whatever the name says.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_RobotTypePreferences_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for RobotTypePreferences; false for the two null operands.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_RobotTypePreferences_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for SimLocationModule, single-parameter invoker shape.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_SimLocationModule_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for SimLocationModule; null == null gives true under the base rule.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_SimLocationModule_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for SimLocationModule, the negation of the equality result.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_SimLocationModule_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for SimObjectLocationModule; false for its null local.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_SimObjectLocationModule_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for SimObjectLocationModule; two-parameter bool invoker, as in every
        /// comparison stub.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_SimObjectLocationModule_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for SimObjectLocationModule; discarded result false.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_SimObjectLocationModule_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for SimControlModule; each conversion stub calls Invoke once with the
        /// operand and once with only the target.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_SimControlModule_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for SimControlModule, same pinned operator and invoker as the other
        /// equality stubs.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_SimControlModule_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for SimControlModule; null != null gives false.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_SimControlModule_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for RemoteSimControl; its body is the same as every other conversion
        /// stub, keyed only by name.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_RemoteSimControl_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for RemoteSimControl; true for its two null operands.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_RemoteSimControl_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for RemoteSimControl.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_RemoteSimControl_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for WebSocketRemoteSimControl; nothing here opens a connection, since
        /// the body only touches null locals and the invoker.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_WebSocketRemoteSimControl_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for WebSocketRemoteSimControl, bound to UnityEngine.Object's ==.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_WebSocketRemoteSimControl_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for WebSocketRemoteSimControl; false for the null pair.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_WebSocketRemoteSimControl_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for DontDestroyMe; (bool) on the null local gives false.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_DontDestroyMe_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for DontDestroyMe.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_DontDestroyMe_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for DontDestroyMe.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_DontDestroyMe_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for HeadlessTickStarter; the same one-parameter invoker type is
        /// constructed again, so no new instantiation is added.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_HeadlessTickStarter_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for HeadlessTickStarter.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_HeadlessTickStarter_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for HeadlessTickStarter.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_HeadlessTickStarter_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for HeadlessRunner; false for the null operand.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_HeadlessRunner_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for HeadlessRunner.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_HeadlessRunner_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for HeadlessRunner.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_HeadlessRunner_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for UI_AudioTextSpeedDisplayValue, whose name also carries a UI segment;
        /// the body is unchanged.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_UI_AudioTextSpeedDisplayValue_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for UI_AudioTextSpeedDisplayValue; true for two nulls.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_UI_AudioTextSpeedDisplayValue_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for UI_AudioTextSpeedDisplayValue.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_UI_AudioTextSpeedDisplayValue_op_Inequality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 != (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for UI_BatteryDurationDisplayValue; one parameter, bool result.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_UI_BatteryDurationDisplayValue_op_Implicit()
        {
            UnityEngine.Object obj0 = default;
            _ = (bool)obj0;
            StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0);
            staticFunctionInvoker.Invoke(default);
        }

        /// <summary>
        /// Equality stub for UI_BatteryDurationDisplayValue; like every stub, it pins
        /// UnityEngine.Object's == and the three-type-argument invoker, and discards the true
        /// result.
        /// </summary>
        [Preserve]
        public static void Braverex_Simulator_UI_BatteryDurationDisplayValue_op_Equality()
        {
            UnityEngine.Object obj0 = default;
            UnityEngine.Object obj1 = default;
            _ = obj0 == (UnityEngine.Object)obj1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new(default);
            staticFunctionInvoker.Invoke(default, obj0, obj1);
            staticFunctionInvoker.Invoke(default);
        }
    }
}
