/*
 * Declares preserved static stub methods that reference UnityEngine.Object's bool conversion, ==
 * and != operators, three per demo component, together with the closed StaticFunctionInvoker types
 * a visual scripting graph uses to call them. Every stub runs the same steps on null locals. It
 * applies the operator directly, constructs an invoker whose type arguments match the operator's
 * parameter and return types, then calls two of its Invoke overloads. No stub reads or writes
 * shared state or depends on another, and no call order is needed. What matters is which members
 * and generic instantiations the stubs cause the build to keep.
 */
namespace Unity.VisualScripting.Generated.Aot
{
	using System;
	using UnityEngine;
	using UnityEngine.Diagnostics;
	using UnityEngine.Scripting;
	using Unity.VisualScripting;
	using UnityEngine.Rendering;
	using UnityEngine.InputSystem.LowLevel;
	using UnityEngine.EventSystems;
	using UnityEngine.U2D;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using Newtonsoft.Json.Serialization;
	using Newtonsoft.Json.Bson;
	using Newtonsoft.Json.Converters;

	#pragma warning disable 109

    /// <summary>
    /// Preserve on the class and on each method marks them to be kept when Unity strips unused
    /// managed code from a build. No code in this class calls the stubs, so without the attribute
    /// the linker could drop them. With them in place, the linker also keeps the operators and
    /// invoker instantiations the stubs reference.
    /// </summary>
    [Preserve]
    public class AotStubs
    {
        /// <summary>
        /// Truth-test stub for MadeOfShapesDemo. Because arg0 is typed as UnityEngine.Object, the
        /// conversion bound here is the one declared on that base type, so it is the same operator
        /// in every op_Implicit stub in the class. op_Implicit is the metadata name C# gives a
        /// user-defined implicit conversion.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_MadeOfShapesDemo_op_Implicit()
        {
            // A typed null is enough for the compiler to pick the operator, and the value never
            // affects what is kept.
            UnityEngine.Object arg0 = null;
            // The explicit cast calls UnityEngine.Object's implicit bool operator. Traced with
            // arg0 null, it returns false, which is the same answer it gives for an object that
            // has been destroyed. Assigning to o0 is what makes this a legal statement, because a
            // bare cast cannot stand alone in C#.
            var o0 = (System.Boolean)arg0;
            // Naming the closed type StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
            // makes that exact instantiation part of the compiled code, because an ahead-of-time
            // build cannot produce new generic instantiations at run time. The constructor
            // receives null here, as it does in every stub.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            // The first null fills the target position, since a static operator has no instance.
            // The second argument is the typed parameter, so this call references the overload
            // that takes the operand by type.
            invoker.Invoke(null, arg0);
            // Giving only the target binds a different Invoke overload, so both call paths of this
            // closed invoker are referenced.
            invoker.Invoke(null);
        }
        /// <summary>
        /// Equality stub for MadeOfShapesDemo; op_Equality is the metadata name of an overloaded ==
        /// operator.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_MadeOfShapesDemo_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Both operands are statically UnityEngine.Object, so this binds Unity's overloaded ==
            // rather than a plain reference comparison. With arg0 and arg1 both null the result is
            // true, and Unity's operator also reports a destroyed object as equal to null. As with
            // the cast, a bare comparison is not a valid statement, hence the assignment.
            var o0 = arg0 == arg1;
            // There are three type arguments: the two operand types in order, then Boolean as the
            // result, mirroring an operator that takes two Objects and returns bool.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            // The pairing matches the truth-test stub: one call with both typed operands after the
            // null target, and one with the target alone, so both overloads of the two-parameter
            // invoker are kept.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Inequality stub for MadeOfShapesDemo; op_Inequality is the metadata name of an
        /// overloaded != operator.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_MadeOfShapesDemo_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Traced with both operands null, != gives false, the negation of the equality stub.
            // With one null and one live object it would give true.
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The PointPathDemo stubs repeat the same three methods. Only the method names differ from
        /// the MadeOfShapesDemo set, so the operators and invoker types they reference are
        /// identical.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_PointPathDemo_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Each stub carries the component name and an operator suffix, which keeps names unique.
        /// Two parameterless static methods with the same name in one class would fail to compile.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_PointPathDemo_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The invoker's type arguments repeat the locals' types and the operator's Boolean result.
        /// Editing one of them means editing the others so the stub still describes a single
        /// signature.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_PointPathDemo_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// ScaledArrowDemo truth-test stub. Like every op_Implicit stub it needs only a
        /// single-parameter invoker, because the conversion takes one operand.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_ScaledArrowDemo_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_ScaledArrowDemo_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Example: for two references to the same live object this returns true, and for two
            // distinct live objects it returns false. The null operands in this stub give true.
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_ScaledArrowDemo_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The ShapeChangeDemo stubs follow the same steps. The direct operator call and the
        /// invoker steps do not use each other's results, but the invoker must be constructed
        /// before its Invoke calls.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_ShapeChangeDemo_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_ShapeChangeDemo_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_ShapeChangeDemo_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// ShuffleDemos truth-test stub. It takes no parameters and returns void, so nothing it
        /// computes is passed back to a caller.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_ShuffleDemos_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_ShuffleDemos_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_ShuffleDemos_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// TrackObjectDemo truth-test stub. Any UnityEngine.Object-derived reference can be passed
        /// where the base type is expected, which is how one conversion and one invoker type serve
        /// every component named in the class.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_TrackObjectDemo_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_TrackObjectDemo_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_TrackObjectDemo_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// TrackTwoObjectsDemo truth-test stub. Despite the component name, only the equality and
        /// inequality stubs take two operands; this one converts a single reference.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_TrackTwoObjectsDemo_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_TrackTwoObjectsDemo_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_TrackTwoObjectsDemo_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// TwistedArrowDemo truth-test stub. The cast and the invoker name the same conversion: the
        /// cast calls it directly, and the invoker closes the generic type used for calls made
        /// through an invoker.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_TwistedArrowDemo_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_TwistedArrowDemo_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_TwistedArrowDemo_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The MeshPlacer stubs have a component name without a Demo suffix. The body is unchanged,
        /// since the bound operators depend only on the UnityEngine.Object locals.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_MeshPlacer_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_MeshPlacer_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_MeshPlacer_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// RefreshArrowDemo truth-test stub. Traced for a live object, the conversion returns true;
        /// it returns false once the object is destroyed or the reference is null, as here.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_RefreshArrowDemo_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_RefreshArrowDemo_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_RefreshArrowDemo_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The Spath stubs have the same body as every other set. Only the name segment before the
        /// operator suffix differs.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_Spath_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_Spath_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_Spath_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// CameraTracking truth-test stub. Each invoker is a local created afresh on every call, so
        /// nothing carries over between stubs or between calls to the same stub.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_CameraTracking_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_CameraTracking_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_CameraTracking_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// RollBallControls truth-test stub. Deleting any one method removes only that method,
        /// because the operators and invoker types stay referenced by the remaining stubs while any
        /// of them exist.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_RollBallControls_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_RollBallControls_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_RollBallControls_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// TrackerArrow truth-test stub, with the same single-operand invoker over
        /// UnityEngine.Object and Boolean.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_TrackerArrow_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_TrackerArrow_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_TrackerArrow_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// TraveledPath truth-test stub. Through the equality stub below, comparing a reference
        /// with itself gives true whether it is null or live.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_TraveledPath_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_TraveledPath_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_TraveledPath_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// SelectedObjectOptions truth-test stub. Like the others, it must keep both the direct
        /// cast and the invoker, because the two reference different members.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_SelectedObjectOptions_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_SelectedObjectOptions_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_SelectedObjectOptions_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// SelectionManager truth-test stub, built from the same null input and single-parameter
        /// invoker.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_SelectionManager_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_SelectionManager_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_SelectionManager_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Last truth-test stub, for BrokenArrowDemo, whose method names are used as they stand. It
        /// closes the same Object-to-Boolean invoker as the seventeen before it, and a closed
        /// generic type exists once however many methods name it.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_Cogobyte_Demo_ProceduralIndicators_BrokenArrowDemo_op_Implicit()
        {
            UnityEngine.Object arg0 = null;
            var o0 = (System.Boolean)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_Cogobyte_Demo_ProceduralIndicators_BrokenArrowDemo_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Final inequality stub. After it the namespace restores warning 109, so the suppression
        /// covers exactly this class.
        /// </summary>
        [Preserve]
        public static void Cogobyte_Demo_ProceduralIndicators_Cogobyte_Demo_ProceduralIndicators_BrokenArrowDemo_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            var o0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
    }

	#pragma warning restore 109
}
