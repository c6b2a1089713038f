/*
 * Gives ahead-of-time compilation and Unity's code stripping a concrete, preserved reference to
 * each operator call on UnityEngine.Object values: the bool truth test, == and !=. Each of these
 * is paired with its matching closed StaticFunctionInvoker type and both of that invoker's Invoke
 * entry points. Every stub is a self-contained static method with no parameters, no shared state
 * and no required call order. It builds default (null) operands, applies the operator once
 * directly and once through the invoker. The method name records which editor or scene type the
 * operator is used on, but every body works on the UnityEngine.Object base type, so stubs for
 * different types have the same body.
 */
using System;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.UI;
using UnityEngine.Rendering;
using UnityEngine.Scripting;
using UnityEngine.Serialization;
using UnityEngine.Events;
using UnityEngine.Localization;
using UnityEngine.Localization.Settings;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Preserve stops Unity's managed code stripping from removing this method, and with it the
        /// operator and generic instantiations its body mentions, which the ahead-of-time build
        /// needs to find as concrete code.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_DragScaleHandle_op_Inequality()
        {
            // Both operands are typed as UnityEngine.Object rather than object, so the comparison
            // binds to UnityEngine.Object's overloaded inequality operator instead of plain
            // reference comparison; default makes each a null reference.
            UnityEngine.Object unityObject0 = default(UnityEngine.Object);
            UnityEngine.Object unityObject1 = default(UnityEngine.Object);
            // With both operands null, Unity's operator treats them as equal, so this evaluates to
            // false; what matters is that the compiler emits a call to op_Inequality.
            var v1 = unityObject0 != unityObject1;
            // Naming the closed type StaticFunctionInvoker<Object, Object, bool> in code makes the
            // ahead-of-time compiler generate it; the constructor receives default, so no method
            // is bound to this instance.
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            // Typed entry point: the target comes first and is null because a static operator has
            // no instance, then the two operands in the same order as the direct comparison above.
            i6.Invoke(default, unityObject0, unityObject1);
            // Passing only the target selects a different Invoke overload, so the stub references
            // both of the invoker's entry points rather than just the typed one.
            i6.Invoke(default);
        }
        /// <summary>
        /// Covers the truth test, the conversion that if (obj) performs on a Unity object; its
        /// invoker takes one operand type and a bool result, matching the operator's single
        /// operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_EditorModalController_op_Implicit()
        {
            UnityEngine.Object unityObject1 = default(UnityEngine.Object);
            // The explicit cast runs UnityEngine.Object's implicit bool operator, which is true
            // only for an object that exists and has not been destroyed; for this null operand it
            // gives false.
            var v2 = (bool)unityObject1 ;
            // A one-operand operator needs StaticFunctionInvoker<Object, bool>, a different closed
            // generic from the two-operand comparisons, so each arity gets its own instantiation.
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            // Null target because the operator is static; the single operand follows it.
            i2.Invoke(default, unityObject1);
            i2.Invoke(default);
        }
        /// <summary>
        /// Equality pairs with the inequality stub: == and != compile to separate operator methods,
        /// so each needs its own preserved call.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_EditorModalController_op_Equality()
        {
            UnityEngine.Object unityObject1 = default(UnityEngine.Object);
            UnityEngine.Object unityObject4 = default(UnityEngine.Object);
            // Two null operands compare equal under Unity's operator, so this is true; the emitted
            // op_Equality call is what the stub exists for.
            var v3 = unityObject1  == unityObject4 ;
            // Same closed invoker type as the inequality stubs; only the operator referenced just
            // above differs.
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject1, unityObject4);
            i4.Invoke(default);
        }
        /// <summary>
        /// EditorModalController inequality repeats the DragScaleHandle body: two null
        /// UnityEngine.Object operands, the direct != and the two-operand invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_EditorModalController_op_Inequality()
        {
            UnityEngine.Object unityObject2 = default(UnityEngine.Object);
            UnityEngine.Object unityObject3 = default(UnityEngine.Object);
            // False here, since Unity's != is the negation of its == and two nulls are equal.
            var v4 = unityObject2 != unityObject3;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject2, unityObject3);
            i6.Invoke(default);
        }
        /// <summary>
        /// EditorUIController truth test; identical in effect to the EditorModalController one,
        /// because both go through the UnityEngine.Object base operator.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_EditorUIController_op_Implicit()
        {
            UnityEngine.Object unityObject2 = default(UnityEngine.Object);
            // This conversion also yields false for a destroyed object whose reference is still
            // non-null, which a plain null comparison on object would not detect.
            var v5 = (bool)unityObject2;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject2);
            i2.Invoke(default);
        }
        /// <summary>
        /// EditorUIController equality; the invoker call takes the operands in the same order as
        /// the direct comparison.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_EditorUIController_op_Equality()
        {
            UnityEngine.Object unityObject4 = default(UnityEngine.Object);
            UnityEngine.Object unityObject3 = default(UnityEngine.Object);
            var v6 = unityObject4 == unityObject3 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject4, unityObject3);
            i4.Invoke(default);
        }
        /// <summary>
        /// EditorUIController inequality; the two locals are separate variables, so the operator
        /// still receives two distinct operands even though both hold null.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_EditorUIController_op_Inequality()
        {
            UnityEngine.Object unityObject2 = default(UnityEngine.Object);
            UnityEngine.Object unityObject2a = default(UnityEngine.Object);
            var v7 = unityObject2 != unityObject2a;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject2, unityObject2a);
            i6.Invoke(default);
        }
        /// <summary>
        /// ObjectEditCursor truth test, reaching the same base-class conversion, so a null or
        /// destroyed operand reads as false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_ObjectEditCursor_op_Implicit()
        {
            UnityEngine.Object unityObject2 = default(UnityEngine.Object);
            var v8 = (bool)unityObject2;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject2);
            i2.Invoke(default);
        }

        /// <summary>
        /// ObjectEditCursor equality; with both operands default the direct comparison always
        /// evaluates to true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_ObjectEditCursor_op_Equality()
        {
            UnityEngine.Object unityObject4 = default(UnityEngine.Object);
            UnityEngine.Object unityObject5 = default(UnityEngine.Object);
            var v9 = unityObject4 == unityObject5 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject4, unityObject5);
            i4.Invoke(default);
        }
        /// <summary>
        /// ObjectEditCursor inequality, referencing op_Inequality and the two-operand invoker
        /// together in one preserved method.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_ObjectEditCursor_op_Inequality()
        {
            UnityEngine.Object unityObject6 = default(UnityEngine.Object);
            UnityEngine.Object unityObject7 = default(UnityEngine.Object);
            var v10 = unityObject6 != unityObject7;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject6, unityObject7);
            i6.Invoke(default);
        }
        /// <summary>
        /// ObjectHighlighter truth test; the one-parameter invoker it names is the same closed type
        /// as in every other truth-test stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_ObjectHighlighter_op_Implicit()
        {
            UnityEngine.Object unityObject2 = default(UnityEngine.Object);
            var v11 = (bool)unityObject2;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject2);
            i2.Invoke(default);
        }

        /// <summary>
        /// ObjectHighlighter equality; Unity's == also reports a destroyed object as equal to null,
        /// which reference comparison would not.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_ObjectHighlighter_op_Equality()
        {
            UnityEngine.Object unityObject4 = default(UnityEngine.Object);
            UnityEngine.Object unityObject8 = default(UnityEngine.Object);
            var v12 = unityObject4 == unityObject8 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject4, unityObject8);
            i4.Invoke(default);
        }
        /// <summary>
        /// ObjectHighlighter inequality; false for the two nulls, the negation of the equality
        /// stub's true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_ObjectHighlighter_op_Inequality()
        {
            UnityEngine.Object unityObject5 = default(UnityEngine.Object);
            UnityEngine.Object unityObject9 = default(UnityEngine.Object);
            var v13 = unityObject5 != unityObject9;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject5, unityObject9);
            i6.Invoke(default);
        }
        /// <summary>
        /// ObjectPlacerCursor truth test, giving false on its null operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_ObjectPlacerCursor_op_Implicit()
        {
            UnityEngine.Object unityObject2 = default(UnityEngine.Object);
            var v14 = (bool)unityObject2 ;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject2);
            i2.Invoke(default);
        }

        /// <summary>
        /// ObjectPlacerCursor equality, with the direct comparison and the typed invoker call
        /// taking the operands in the same order.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_ObjectPlacerCursor_op_Equality()
        {
            UnityEngine.Object unityObject4 = default(UnityEngine.Object);
            UnityEngine.Object unityObject10 = default(UnityEngine.Object);
            var v15 = unityObject4 == unityObject10 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject4, unityObject10);
            i4.Invoke(default);
        }
        /// <summary>
        /// ObjectPlacerCursor inequality; the trailing single-argument Invoke again reaches the
        /// invoker's other overload.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_ObjectPlacerCursor_op_Inequality()
        {
            UnityEngine.Object unityObject5 = default(UnityEngine.Object);
            UnityEngine.Object unityObject11 = default(UnityEngine.Object);
            var v16 = unityObject5 != unityObject11;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject5, unityObject11);
            i6.Invoke(default);
        }
        /// <summary>
        /// SpawnerZoneToggleController truth test; like every stub it takes no parameters and
        /// returns nothing, so its body is all it contributes.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_SpawnerZoneToggleController_op_Implicit()
        {
            UnityEngine.Object unityObject2 = default(UnityEngine.Object);
            // The cast needs the UnityEngine.Object static type: casting an object-typed value to
            // bool would be an unboxing conversion, not a call to the operator.
            var v17 = (bool)unityObject2 ;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject2);
            i2.Invoke(default);
        }

        /// <summary>
        /// SpawnerZoneToggleController equality: null == null is true under Unity's operator.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_SpawnerZoneToggleController_op_Equality()
        {
            UnityEngine.Object unityObject4 = default(UnityEngine.Object);
            UnityEngine.Object unityObject12 = default(UnityEngine.Object);
            var v18 = unityObject4 == unityObject12 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject4, unityObject12);
            i4.Invoke(default);
        }
        /// <summary>
        /// SpawnerZoneToggleController inequality, built like the other two-operand stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_SpawnerZoneToggleController_op_Inequality()
        {
            UnityEngine.Object unityObject5 = default(UnityEngine.Object);
            UnityEngine.Object unityObject13 = default(UnityEngine.Object);
            var v19 = unityObject5 != unityObject13;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject5, unityObject13);
            i6.Invoke(default);
        }
        /// <summary>
        /// SpawnerZoneUIController truth test on the base-class operator.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_SpawnerZoneUIController_op_Implicit()
        {
            UnityEngine.Object unityObject2 = default(UnityEngine.Object);
            var v20 = (bool)unityObject2 ;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject2);
            i2.Invoke(default);
        }

        /// <summary>
        /// SpawnerZoneUIController equality; both operands null, result true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_SpawnerZoneUIController_op_Equality()
        {
            UnityEngine.Object unityObject4 = default(UnityEngine.Object);
            UnityEngine.Object unityObject13 = default(UnityEngine.Object);
            var v21 = unityObject4 == unityObject13 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject4, unityObject13);
            i4.Invoke(default);
        }
        /// <summary>
        /// SpawnerZoneUIController inequality; both operands null, result false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_SpawnerZoneUIController_op_Inequality()
        {
            UnityEngine.Object unityObject5 = default(UnityEngine.Object);
            UnityEngine.Object unityObject14 = default(UnityEngine.Object);
            var v22 = unityObject5 != unityObject14;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject5, unityObject14);
            i6.Invoke(default);
        }
        /// <summary>
        /// ToggleModuleConfig truth test; the operator is the base-class one, so the body relies on
        /// no member of ToggleModuleConfig itself.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_ToggleModuleConfig_op_Implicit()
        {
            UnityEngine.Object unityObject2 = default(UnityEngine.Object);
            var v23 = (bool)unityObject2 ;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject2);
            i2.Invoke(default);
        }

        /// <summary>
        /// ToggleModuleConfig equality, pairing the direct == with the two-operand invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_ToggleModuleConfig_op_Equality()
        {
            UnityEngine.Object unityObject4 = default(UnityEngine.Object);
            UnityEngine.Object unityObject15 = default(UnityEngine.Object);
            var v24 = unityObject4 == unityObject15 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject4, unityObject15);
            i4.Invoke(default);
        }
        /// <summary>
        /// ToggleModuleConfig inequality, pairing the direct != with the same invoker type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Custom_Editor_ToggleModuleConfig_op_Inequality()
        {
            UnityEngine.Object unityObject5 = default(UnityEngine.Object);
            UnityEngine.Object unityObject16 = default(UnityEngine.Object);
            var v25 = unityObject5 != unityObject16;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject5, unityObject16);
            i6.Invoke(default);
        }
        /// <summary>
        /// PedestrianDespawn truth test; the first stub for a scene-object type, with a body
        /// unchanged from the editor ones because only the base type appears.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_PedestrianDespawn_op_Implicit()
        {
            UnityEngine.Object unityObject2 = default(UnityEngine.Object);
            var v26 = (bool)unityObject2 ;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject2);
            i2.Invoke(default);
        }

        /// <summary>
        /// PedestrianDespawn equality on two null operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_PedestrianDespawn_op_Equality()
        {
            UnityEngine.Object unityObject4 = default(UnityEngine.Object);
            UnityEngine.Object unityObject17 = default(UnityEngine.Object);
            var v27 = unityObject4 == unityObject17 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject4, unityObject17);
            i4.Invoke(default);
        }
        /// <summary>
        /// PedestrianDespawn inequality on two null operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_PedestrianDespawn_op_Inequality()
        {
            UnityEngine.Object unityObject5 = default(UnityEngine.Object);
            UnityEngine.Object unityObject18 = default(UnityEngine.Object);
            var v28 = unityObject5 != unityObject18;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject5, unityObject18);
            i6.Invoke(default);
        }
        /// <summary>
        /// CylinderSphere truth test, false for its null operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_CylinderSphere_op_Implicit()
        {
            UnityEngine.Object unityObject2 = default(UnityEngine.Object);
            var v29 = (bool)unityObject2 ;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject2);
            i2.Invoke(default);
        }

        /// <summary>
        /// CylinderSphere equality; the direct comparison yields true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_CylinderSphere_op_Equality()
        {
            UnityEngine.Object unityObject4 = default(UnityEngine.Object);
            UnityEngine.Object unityObject19 = default(UnityEngine.Object);
            var v30 = unityObject4 == unityObject19 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject4, unityObject19);
            i4.Invoke(default);
        }
        /// <summary>
        /// CylinderSphere inequality; the direct comparison yields false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_CylinderSphere_op_Inequality()
        {
            UnityEngine.Object unityObject5 = default(UnityEngine.Object);
            UnityEngine.Object unityObject20 = default(UnityEngine.Object);
            var v31 = unityObject5 != unityObject20;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject5, unityObject20);
            i6.Invoke(default);
        }
        /// <summary>
        /// FinalPositionZone truth test, using the one-operand invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_FinalPositionZone_op_Implicit()
        {
            UnityEngine.Object unityObject2 = default(UnityEngine.Object);
            var v32 = (bool)unityObject2 ;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject2);
            i2.Invoke(default);
        }

        /// <summary>
        /// FinalPositionZone equality, using the two-operand invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_FinalPositionZone_op_Equality()
        {
            UnityEngine.Object unityObject4 = default(UnityEngine.Object);
            UnityEngine.Object unityObject21 = default(UnityEngine.Object);
            var v33 = unityObject4 == unityObject21 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject4, unityObject21);
            i4.Invoke(default);
        }
        /// <summary>
        /// FinalPositionZone inequality, sharing that two-operand invoker type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_FinalPositionZone_op_Inequality()
        {
            UnityEngine.Object unityObject5 = default(UnityEngine.Object);
            UnityEngine.Object unityObject22 = default(UnityEngine.Object);
            var v34 = unityObject5 != unityObject22;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject5, unityObject22);
            i6.Invoke(default);
        }
        /// <summary>
        /// FinalPositionZoneTrigger truth test; its stubs are separate from FinalPositionZone's
        /// even though the bodies match.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_FinalPositionZoneTrigger_op_Implicit()
        {
            UnityEngine.Object unityObject2 = default(UnityEngine.Object);
            var v35 = (bool)unityObject2 ;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject2);
            i2.Invoke(default);
        }

        /// <summary>
        /// FinalPositionZoneTrigger equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_FinalPositionZoneTrigger_op_Equality()
        {
            UnityEngine.Object unityObject4 = default(UnityEngine.Object);
            UnityEngine.Object unityObject23 = default(UnityEngine.Object);
            var v36 = unityObject4 == unityObject23 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject4, unityObject23);
            i4.Invoke(default);
        }
        /// <summary>
        /// FinalPositionZoneTrigger inequality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_FinalPositionZoneTrigger_op_Inequality()
        {
            UnityEngine.Object unityObject5 = default(UnityEngine.Object);
            UnityEngine.Object unityObject24 = default(UnityEngine.Object);
            var v37 = unityObject5 != unityObject24;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject5, unityObject24);
            i6.Invoke(default);
        }
        /// <summary>
        /// LoadUnloadZone truth test.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_LoadUnloadZone_op_Implicit()
        {
            UnityEngine.Object unityObject2 = default(UnityEngine.Object);
            var v38 = (bool)unityObject2 ;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject2);
            i2.Invoke(default);
        }

        /// <summary>
        /// LoadUnloadZone equality; true on the null operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_LoadUnloadZone_op_Equality()
        {
            UnityEngine.Object unityObject4 = default(UnityEngine.Object);
            UnityEngine.Object unityObject25 = default(UnityEngine.Object);
            var v39 = unityObject4 == unityObject25 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject4, unityObject25);
            i4.Invoke(default);
        }
        /// <summary>
        /// LoadUnloadZone inequality; false on the null operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_LoadUnloadZone_op_Inequality()
        {
            UnityEngine.Object unityObject5 = default(UnityEngine.Object);
            UnityEngine.Object unityObject26 = default(UnityEngine.Object);
            var v40 = unityObject5 != unityObject26;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject5, unityObject26);
            i6.Invoke(default);
        }
        /// <summary>
        /// LoadZoneTrigger truth test.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_LoadZoneTrigger_op_Implicit()
        {
            UnityEngine.Object unityObject2 = default(UnityEngine.Object);
            var v41 = (bool)unityObject2 ;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject2);
            i2.Invoke(default);
        }

        /// <summary>
        /// LoadZoneTrigger equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_LoadZoneTrigger_op_Equality()
        {
            UnityEngine.Object unityObject4 = default(UnityEngine.Object);
            UnityEngine.Object unityObject27 = default(UnityEngine.Object);
            var v42 = unityObject4 == unityObject27 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject4, unityObject27);
            i4.Invoke(default);
        }
        /// <summary>
        /// LoadZoneTrigger inequality; the local names differ from earlier stubs but hold the same
        /// default null values.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_LoadZoneTrigger_op_Inequality()
        {
            UnityEngine.Object unityObject13 = default(UnityEngine.Object);
            UnityEngine.Object unityObject28 = default(UnityEngine.Object);
            var v43 = unityObject13 != unityObject28;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject13, unityObject28);
            i6.Invoke(default);
        }
        /// <summary>
        /// ObjectSpawnZone truth test; any operand variable works, since only its
        /// UnityEngine.Object type decides which operator binds.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_ObjectSpawnZone_op_Implicit()
        {
            UnityEngine.Object unityObject13 = default(UnityEngine.Object);
            var v44 = (bool)unityObject13;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject13);
            i2.Invoke(default);
        }

        /// <summary>
        /// ObjectSpawnZone equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_ObjectSpawnZone_op_Equality()
        {
            UnityEngine.Object unityObject13 = default(UnityEngine.Object);
            UnityEngine.Object unityObject29 = default(UnityEngine.Object);
            var v45 = unityObject13 == unityObject29 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject13, unityObject29);
            i4.Invoke(default);
        }
        /// <summary>
        /// ObjectSpawnZone inequality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_ObjectSpawnZone_op_Inequality()
        {
            UnityEngine.Object unityObject13 = default(UnityEngine.Object);
            UnityEngine.Object unityObject30 = default(UnityEngine.Object);
            var v46 = unityObject13 != unityObject30;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject13, unityObject30);
            i6.Invoke(default);
        }
        /// <summary>
        /// PedestrianTrigger truth test.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_PedestrianTrigger_op_Implicit()
        {
            UnityEngine.Object unityObject13 = default(UnityEngine.Object);
            var v47 = (bool)unityObject13 ;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject13);
            i2.Invoke(default);
        }

        /// <summary>
        /// PedestrianTrigger equality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_PedestrianTrigger_op_Equality()
        {
            UnityEngine.Object unityObject13 = default(UnityEngine.Object);
            UnityEngine.Object unityObject31 = default(UnityEngine.Object);
            var v48 = unityObject13 == unityObject31 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject13, unityObject31);
            i4.Invoke(default);
        }
        /// <summary>
        /// PedestrianTrigger inequality.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_PedestrianTrigger_op_Inequality()
        {
            UnityEngine.Object unityObject13 = default(UnityEngine.Object);
            UnityEngine.Object unityObject32 = default(UnityEngine.Object);
            var v49 = unityObject13 != unityObject32;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject13, unityObject32);
            i6.Invoke(default);
        }
        /// <summary>
        /// QRInfo truth test, false for the null operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_QRInfo_op_Implicit()
        {
            UnityEngine.Object unityObject13 = default(UnityEngine.Object);
            var v50 = (bool)unityObject13 ;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject13);
            i2.Invoke(default);
        }

        /// <summary>
        /// QRInfo equality, true for the two nulls.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_QRInfo_op_Equality()
        {
            UnityEngine.Object unityObject13 = default(UnityEngine.Object);
            UnityEngine.Object unityObject33 = default(UnityEngine.Object);
            var v51 = unityObject13 == unityObject33 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject13, unityObject33);
            i4.Invoke(default);
        }
        /// <summary>
        /// QRInfo inequality, false for the two nulls.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_QRInfo_op_Inequality()
        {
            UnityEngine.Object unityObject13 = default(UnityEngine.Object);
            UnityEngine.Object unityObject34 = default(UnityEngine.Object);
            var v52 = unityObject13 != unityObject34;
            var i6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i6.Invoke(default, unityObject13, unityObject34);
            i6.Invoke(default);
        }
        /// <summary>
        /// RoadSignData truth test, built like the others on the one-operand invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_RoadSignData_op_Implicit()
        {
            UnityEngine.Object unityObject4 = default(UnityEngine.Object);
            var v53 = (bool)unityObject4 ;
            var i2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            i2.Invoke(default, unityObject4);
            i2.Invoke(default);
        }

        /// <summary>
        /// RoadSignData equality; with both operands null the direct comparison gives true, and
        /// both Invoke overloads of the two-operand invoker are referenced as in every comparison
        /// stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Braverex_Simulator_Scenes_Objects_RoadSignData_op_Equality()
        {
            UnityEngine.Object unityObject2 = default(UnityEngine.Object);
            UnityEngine.Object unityObject35 = default(UnityEngine.Object);
            var v54 = unityObject2 == unityObject35 ;
            var i4 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            i4.Invoke(default, unityObject2, unityObject35);
            i4.Invoke(default);
        }
    }
}
