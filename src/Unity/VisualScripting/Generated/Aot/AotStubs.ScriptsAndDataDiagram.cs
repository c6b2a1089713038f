/*
 * Holds stubs that reference the UnityEngine.Object truth conversion and its == and != operators,
 * along with the matching StaticFunctionInvoker generic types. Each stub carries Unity's Preserve
 * attribute, so managed code stripping keeps the stub and everything its body references. Every
 * stub has the same shape: locals set to their defaults, one direct use of the operator with its
 * result stored in a local o that is never read, then an invoker built from null and invoked in
 * two call shapes. The stubs share no state and need no call order. Each name carries a different
 * component name, but every stub types its operands as UnityEngine.Object, so all of them
 * reference the same three operators inherited from that base class.
 */
using System;
using UnityEngine;
using Unity.VisualScripting;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Preserve tells Unity's linker to keep this method even though no shown code calls it.
        /// Keeping the method also keeps what its body references: the bool conversion a graph uses
        /// to test an object for truth, and the invoker type for that conversion.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUITMPText_CTHelperEditor_op_Implicit()
        {
            // p0 starts as null, the default for a reference type, so the body needs no scene
            // object to compile.
            UnityEngine.Object p0 = default(UnityEngine.Object);
            // o only receives the operator's result and is never read afterwards. The assignment
            // is there so that the operator call appears in the method body.
            bool o = default(bool);
            {
                // The cast keeps the expression typed as UnityEngine.Object, so assigning it to a
                // bool selects that class's implicit conversion. With p0 null, as here, the
                // conversion gives false. A destroyed object also converts to false, which a plain
                // null check would miss.
                o = ((UnityEngine.Object)p0);
            }
            // The type arguments pair one UnityEngine.Object parameter with a bool result,
            // matching the conversion above. It is constructed from null rather than from a real
            // method, so what this line references is the closed generic type and its members.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The target is null because the operator is static, and p0 fills the single argument
            // slot.
            invoker.Invoke(null, p0);
            // A second call with only the target uses the other Invoke call shape, so both shapes
            // are referenced for this closed generic type.
            invoker.Invoke(null);
        }

        /// <summary>
        /// Keeps UnityEngine.Object's == operator and the two-argument invoker type that matches
        /// its signature.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUITMPText_CTHelperEditor_op_Equality()
        {
            // Both operands default to null, so the comparison below has a known outcome without
            // any scene setup.
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // With p0 and p1 both null this gives true. Unity's overload also gives true when
                // one side is a destroyed object and the other is null, which differs from a plain
                // reference comparison.
                o = (p0 == p1);
            }
            // Two UnityEngine.Object parameters and a bool result give the signature of the binary
            // operator above. This closed type differs from the one in the truth-conversion stub.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Passes both operands after the null static target, in the same order as the
            // comparison above.
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Keeps the != operator, which for UnityEngine.Object operands returns the opposite of ==.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUITMPText_CTHelperEditor_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // With both operands null this gives false, the opposite of the equality stub's
                // true for the same inputs.
                o = (p0 != p1);
            }
            // The invoker type is the same closed generic as in the equality stub, because both
            // operators take two UnityEngine.Object values and return bool.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under FollowPathSequence. p0 is declared as
        /// UnityEngine.Object, not as FollowPathSequence, so the conversion kept is the one on the
        /// base class.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void FollowPathSequence_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // A null p0 converts to false, and a live instance of any UnityEngine.Object
                // subclass converts to true.
                o = ((UnityEngine.Object)p0);
            }
            // The type arguments, not the method name, decide which invoker code this line refers
            // to. Here they match the first truth-conversion stub exactly.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for FollowPathSequence. Its body matches the earlier equality stub, and
        /// its result in o is discarded.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void FollowPathSequence_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // Two null operands compare equal, so o becomes true.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for FollowPathSequence, built on the same UnityEngine.Object operator as
        /// every other inequality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void FollowPathSequence_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // Both operands are null, so != yields false.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under ForceAdder. The operand type is still
        /// UnityEngine.Object, so this references the inherited conversion rather than one declared
        /// on ForceAdder.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ForceAdder_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // The default null operand makes the conversion return false. A destroyed
                // component would give the same result.
                o = ((UnityEngine.Object)p0);
            }
            // The closed invoker type here is StaticFunctionInvoker<UnityEngine.Object, bool>,
            // shared with every truth-conversion stub.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0);
            // This call passes no arguments beyond the null target, so the single-argument slot is
            // left out in this call shape.
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under ForceAdder, covering == between two UnityEngine.Object
        /// values.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ForceAdder_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // o becomes true because both operands are null.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under ForceAdder.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ForceAdder_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // A null compared with a null gives false under !=.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under LightSensorPreview. Like the others, it works on the
        /// base-class operand type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void LightSensorPreview_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // The result, false for the null default, is stored but never used.
                o = ((UnityEngine.Object)p0);
            }
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The invoker call passes the same p0 the direct conversion used, so both paths take
            // identical input.
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under LightSensorPreview.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void LightSensorPreview_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // Both sides are null here, so the comparison is true. With one live object and
                // one null it would be false.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under LightSensorPreview.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void LightSensorPreview_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // For the null defaults this is false. A live object against null would make it
                // true.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under BallForce, again referencing UnityEngine.Object's
        /// implicit bool operator.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void BallForce_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // With p0 null the implicit conversion returns false.
                o = ((UnityEngine.Object)p0);
            }
            // Same two type arguments as every truth-conversion stub: one UnityEngine.Object in,
            // bool out.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under BallForce.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void BallForce_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // Both operands are null, so o becomes true.
                o = (p0 == p1);
            }
            // The invoker closes over two UnityEngine.Object parameters and a bool result.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under BallForce.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void BallForce_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // This yields false for the two null defaults.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under PuckForce.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void PuckForce_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // A null operand converts to false.
                o = ((UnityEngine.Object)p0);
            }
            // The invoker takes null in place of a method, so the line references the type without
            // binding it to a specific member.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under PuckForce.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void PuckForce_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // o becomes true for two null operands.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under PuckForce.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void PuckForce_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // This is false here, because two nulls are equal.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under RandomRobotCityController. The operand is declared as
        /// the base class, so any controller instance would pass through the same inherited
        /// operator.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void RandomRobotCityController_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // The null default gives false, so o is false.
                o = ((UnityEngine.Object)p0);
            }
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The static target is null and the single argument is p0.
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under RandomRobotCityController.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void RandomRobotCityController_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // Two null operands give true.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under RandomRobotCityController.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void RandomRobotCityController_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // Two null operands give false.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under Sample.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Sample_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // With the null default, the conversion yields false.
                o = ((UnityEngine.Object)p0);
            }
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under Sample.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Sample_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // true for the two null defaults.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under Sample.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Sample_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // false for the two null defaults.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under DD_CoordinateAxis, using the same UnityEngine.Object
        /// operand type as the rest.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_CoordinateAxis_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // A null p0 makes o false.
                o = ((UnityEngine.Object)p0);
            }
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under DD_CoordinateAxis.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_CoordinateAxis_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // Both operands are null, so == gives true.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under DD_CoordinateAxis.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_CoordinateAxis_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // Both operands are null, so != gives false.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under DD_DataDiagram.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_DataDiagram_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // The conversion of the null default returns false.
                o = ((UnityEngine.Object)p0);
            }
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under DD_DataDiagram.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_DataDiagram_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // true, as both operands are null.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under DD_DataDiagram.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_DataDiagram_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // false, as both operands are null.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under DD_DragBar.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_DragBar_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // o is false for the null operand.
                o = ((UnityEngine.Object)p0);
            }
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under DD_DragBar.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_DragBar_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // The two null operands compare equal.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under DD_DragBar.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_DragBar_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // The two null operands are not unequal, so o is false.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under DD_DrawGraphic.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_DrawGraphic_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // The null operand converts to false.
                o = ((UnityEngine.Object)p0);
            }
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under DD_DrawGraphic.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_DrawGraphic_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // true for null against null.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under DD_DrawGraphic.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_DrawGraphic_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // false for null against null.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under DD_LineButton.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_LineButton_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // o becomes false because p0 is null.
                o = ((UnityEngine.Object)p0);
            }
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under DD_LineButton.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_LineButton_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // With both operands null, o is true.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under DD_LineButton.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_LineButton_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // With both operands null, o is false.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under DD_LineButtonsContent.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_LineButtonsContent_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // The default null operand yields false.
                o = ((UnityEngine.Object)p0);
            }
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under DD_LineButtonsContent.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_LineButtonsContent_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // Null equals null under Unity's overload, so o is true.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under DD_LineButtonsContent.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_LineButtonsContent_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // The operands are equal, so != returns false.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under DD_Lines.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_Lines_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // The null default converts to false.
                o = ((UnityEngine.Object)p0);
            }
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under DD_Lines.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_Lines_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // Both null, so o is true.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under DD_Lines.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_Lines_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // Both null, so o is false.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under DD_ZoomButton.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_ZoomButton_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // p0 is null, so the conversion gives false.
                o = ((UnityEngine.Object)p0);
            }
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under DD_ZoomButton.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_ZoomButton_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // o is true for the two null defaults.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under DD_ZoomButton.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void DD_ZoomButton_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // o is false for the two null defaults.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under FloatRadius.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void FloatRadius_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // The null p0 converts to false.
                o = ((UnityEngine.Object)p0);
            }
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under FloatRadius.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void FloatRadius_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // Null compared with null is true.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under FloatRadius.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void FloatRadius_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // Null compared with null under != is false.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under TextContainer. Its operand, like every other one, is
        /// the UnityEngine.Object base type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TextContainer_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // The conversion yields false for the null default.
                o = ((UnityEngine.Object)p0);
            }
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under TextContainer.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TextContainer_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // Both operands are null, so the result is true.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under TextContainer.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TextContainer_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // Both operands are null, so the result is false.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under VoiceNotFoundException. As in every stub, the operand
        /// is typed UnityEngine.Object, so the name does not change which operator is referenced.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void VoiceNotFoundException_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // o is false, because p0 is null.
                o = ((UnityEngine.Object)p0);
            }
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under VoiceNotFoundException.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void VoiceNotFoundException_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // o is true for two null operands.
                o = (p0 == p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub listed under VoiceNotFoundException.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void VoiceNotFoundException_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // o is false for two null operands.
                o = (p0 != p1);
            }
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Truth-conversion stub listed under ArUcoConfigurator. Only a truth-conversion stub and
        /// an equality stub follow for this name, with no inequality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ArUcoConfigurator_op_Implicit()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // With the null default, the implicit bool conversion returns false.
                o = ((UnityEngine.Object)p0);
            }
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Passes the null static target and p0 to the one-argument invoker.
            invoker.Invoke(null, p0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub listed under ArUcoConfigurator, the last stub in the class.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void ArUcoConfigurator_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object);
            UnityEngine.Object p1 = default(UnityEngine.Object);
            bool o = default(bool);
            {
                // Both operands are null, so o becomes true.
                o = (p0 == p1);
            }
            // The closed invoker type again pairs two UnityEngine.Object parameters with a bool
            // result, matching ==.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, p0, p1);
            // The target-only call completes the second call shape for this type, as in every
            // stub.
            invoker.Invoke(null);
        }
    }
}
