/*
 * Declares parameterless static methods that each touch one operator of Object twice: once as a
 * plain C# expression on null locals, and once through a StaticFunctionInvoker built for the same
 * signature. Every method is marked Preserve and returns nothing, so its only effect is that the
 * operator and the matching closed invoker type are referenced from code the build is told to
 * keep. The methods share no state and need no call order. Equality, inequality and
 * bool-conversion stubs repeat under many component names with identical bodies.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Preserve keeps this method even though no caller exists; without it the method and the
        /// operator references inside it could be removed.
        /// </summary>
        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_BezierArrowPath_op_Equality()
        {
            // Both operands are null, so no engine object is created; the locals only need the
            // static type Object so the overloaded operator binds.
            Object arg0 = null;
            Object arg1 = null;
            // Because the operands are typed as Object, this binds to Object's overloaded equality
            // rather than plain reference comparison; for two nulls it yields true, and the value
            // is never read.
            bool _ = arg0 == arg1;
            // The three type arguments match the operator's shape: two Object parameters and a
            // bool result. The null argument means no real method is wrapped here; the point is
            // that this closed generic type appears in the kept code.
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            // Calls the typed overload with a null target, since the wrapped member is static,
            // plus both operands, so that overload's code for these type arguments is referenced
            // too.
            invoker.Invoke(null, arg0, arg1);
            // Calls the overload that takes only a target, so it is kept for this instantiation as
            // well.
            invoker.Invoke(null);
        }

        /// <summary>
        /// Same pattern as the equality stub above, with only the operator changed.
        /// </summary>
        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_BezierArrowPath_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            // With both operands null, Object's inequality gives false, the negation of the
            // equality result above.
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Bool-conversion stub: one operand, and an invoker with two type arguments, Object in and
        /// bool out.
        /// </summary>
        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_CircleArrowPath_op_Implicit()
        {
            Object arg0 = null;
            // Assigning an Object to bool compiles only through Object's implicit bool conversion;
            // that conversion reports false for null, so the value here is false.
            bool _ = arg0;
            // Two type arguments rather than three because the conversion takes a single
            // parameter, which makes this a different closed invoker type from the comparison
            // stubs; each shape needs its own reference.
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            // Typed overload with a null target and the single operand.
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The body works on Object itself, not on the type in the method name, because these
        /// operators are defined on Object and inherited; the name only labels which component the
        /// stub is for.
        /// </summary>
        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_CircleArrowPath_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality for the circle path; it references the same Object operator and the same
        /// three-argument invoker type as the inequality stub earlier in the class.
        /// </summary>
        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_CircleArrowPath_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Every conversion stub uses the same closed type StaticFunctionInvoker&lt;Object,
        /// bool&gt;, so any one of them on its own keeps that type referenced.
        /// </summary>
        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_PointListArrowPath_op_Implicit()
        {
            Object arg0 = null;
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            // A null target is always passed, because there is no instance for a static member.
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_PointListArrowPath_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_PointListArrowPath_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// As in the other conversion stubs, the local is assigned and never read; the method has
        /// done its job once the references exist.
        /// </summary>
        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_PointToPointArrowPath_op_Implicit()
        {
            Object arg0 = null;
            // Null converts to false here as well.
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_PointToPointArrowPath_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            // Equality of two nulls yields true; no object exists, so the result never depends on
            // object state.
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_PointToPointArrowPath_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The tip components get the same trio of stubs, conversion, equality and inequality, each
        /// standing alone.
        /// </summary>
        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_ArrowTip_op_Implicit()
        {
            Object arg0 = null;
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            invoker.Invoke(null, arg0);
            // Passing only the target leaves the operand out, yet the call still names the same
            // invoker instance and type.
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_ArrowTip_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_ArrowTip_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Mesh tip stubs; their bodies are identical to the others, so a change to the pattern has
        /// to be made in every copy.
        /// </summary>
        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_MeshTip_op_Implicit()
        {
            Object arg0 = null;
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_MeshTip_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            // The operator chosen depends only on the static type Object of both locals, never on
            // the component named by the method.
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_MeshTip_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Outline tip stubs follow the same shape as the other tip stubs.
        /// </summary>
        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_OutlineTip_op_Implicit()
        {
            Object arg0 = null;
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_OutlineTip_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_OutlineTip_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Vertical outline tip stubs; renaming one of them changes nothing about what it keeps,
        /// since the name is not used inside the body.
        /// </summary>
        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_VerticalOutlineTip_op_Implicit()
        {
            Object arg0 = null;
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_VerticalOutlineTip_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_VerticalOutlineTip_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Template stubs repeat the same three methods with no added logic.
        /// </summary>
        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_OutlineTemplate_op_Implicit()
        {
            Object arg0 = null;
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_OutlineTemplate_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_OutlineTemplate_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Stubs for the main arrow component. Supporting another component name means copying the
        /// three methods under a new name, since the bodies never refer to that name.
        /// </summary>
        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_SmartArrow_op_Implicit()
        {
            Object arg0 = null;
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_SmartArrow_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_SmartArrow_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Updater stubs; like the rest, they create no object and run no component code.
        /// </summary>
        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_SmartArrowUpdater_op_Implicit()
        {
            Object arg0 = null;
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_SmartArrowUpdater_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_SmartProceduralIndicators_SmartArrowUpdater_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The remaining stubs cover a second group of component names under a different prefix;
        /// the bodies stay unchanged because the operators still come from Object.
        /// </summary>
        [Preserve]
        public static void Cogobyte_ProceduralLibrary_CirclePrimitive_op_Implicit()
        {
            Object arg0 = null;
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_ProceduralLibrary_CirclePrimitive_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_ProceduralLibrary_CirclePrimitive_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Custom polygon stubs; the same conversion, equality and inequality references as the
        /// earlier ones.
        /// </summary>
        [Preserve]
        public static void Cogobyte_ProceduralLibrary_CustomPolyPrimitive_op_Implicit()
        {
            Object arg0 = null;
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_ProceduralLibrary_CustomPolyPrimitive_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_ProceduralLibrary_CustomPolyPrimitive_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Plane stubs; each of the three methods can be removed without affecting the others,
        /// since none calls another.
        /// </summary>
        [Preserve]
        public static void Cogobyte_ProceduralLibrary_PlanePrimitive_op_Implicit()
        {
            Object arg0 = null;
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_ProceduralLibrary_PlanePrimitive_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_ProceduralLibrary_PlanePrimitive_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Stubs named for the base primitive type; the code is the same as for the derived names
        /// because every operator used resolves on Object.
        /// </summary>
        [Preserve]
        public static void Cogobyte_ProceduralLibrary_Primitive_op_Implicit()
        {
            Object arg0 = null;
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_ProceduralLibrary_Primitive_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_ProceduralLibrary_Primitive_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// List stubs; only null values ever reach the operators and the invokers here.
        /// </summary>
        [Preserve]
        public static void Cogobyte_ProceduralLibrary_PrimitivesList_op_Implicit()
        {
            Object arg0 = null;
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_ProceduralLibrary_PrimitivesList_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_ProceduralLibrary_PrimitivesList_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Custom mesh stubs, identical in body to every other set.
        /// </summary>
        [Preserve]
        public static void Cogobyte_ProceduralLibrary_CustomMesh_op_Implicit()
        {
            Object arg0 = null;
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_ProceduralLibrary_CustomMesh_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_ProceduralLibrary_CustomMesh_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Extrusion stubs follow the same pattern of a direct operator use followed by both
        /// invoker overloads.
        /// </summary>
        [Preserve]
        public static void Cogobyte_ProceduralLibrary_ComplexExtrude_op_Implicit()
        {
            Object arg0 = null;
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_ProceduralLibrary_ComplexExtrude_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Cogobyte_ProceduralLibrary_ComplexExtrude_op_Inequality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Last conversion stub: one null Object, one bool conversion, one two-type-argument
        /// invoker and its two calls.
        /// </summary>
        [Preserve]
        public static void Cogobyte_ProceduralLibrary_FlatShadeExtrude_op_Implicit()
        {
            Object arg0 = null;
            bool _ = arg0;
            var invoker = new StaticFunctionInvoker<Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Final equality stub; its body matches every other equality stub, so edits to that
        /// pattern must be applied to all of them alike.
        /// </summary>
        [Preserve]
        public static void Cogobyte_ProceduralLibrary_FlatShadeExtrude_op_Equality()
        {
            Object arg0 = null;
            Object arg1 = null;
            bool _ = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
        }
    }
}
