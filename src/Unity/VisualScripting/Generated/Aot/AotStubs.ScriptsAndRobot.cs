/*
 * Each static method evaluates one UnityEngine.Object operator on null locals: the implicit bool
 * conversion, == or !=. It then builds a StaticFunctionInvoker whose type arguments match that
 * operator and calls two of the invoker's Invoke overloads. The operator and the invoker
 * instantiation therefore both appear in code the build keeps. The Preserve attribute from this
 * namespace marks every method so Unity's managed code stripping leaves it in place, although
 * nothing in this class calls it. The methods share no state and need no call order; each
 * component name gets up to three stubs, one per operator.
 */
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Stub for != under the ArUcoConfigurator name. The operator is declared on
        /// UnityEngine.Object, so the locals and type arguments use UnityEngine.Object rather than
        /// the component type, as in every stub here.
        /// </summary>
        [Preserve]
        public static void ArUcoConfigurator_op_Inequality()
        {
            // null! assigns null and silences the nullable-reference warning, so the operator
            // below always runs on two null references.
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            // Unity's overloaded != treats two null references as equal, so with both locals null
            // this yields false. The discard keeps the call in the body without storing the
            // result.
            _ = arg0 != arg1;
            // The type arguments mirror the operator's signature: two UnityEngine.Object inputs
            // and a bool result. The constructor receives null where a method description would
            // go.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            // Calls the overload that takes a target followed by two separate arguments. The
            // target is null because the operator is static and needs no instance.
            invoker.Invoke(null!, arg0, arg1);
            // Calls the overload that takes only a target, so this second entry point of the same
            // generic instantiation is referenced as well.
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Stub for the implicit conversion from UnityEngine.Object to bool under the
        /// AttachableObject name; scripts use this conversion when they test an object in a
        /// condition.
        /// </summary>
        [Preserve]
        public static void AttachableObject_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            // Unity's implicit bool conversion returns false for a null reference and for an
            // object whose native side was destroyed. With arg0 null, this yields false.
            _ = (bool)arg0;
            // One input type and a bool result, matching the conversion's signature. This is a
            // different generic instantiation from the two-input invoker used by the == and !=
            // stubs.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            // The single-argument overload; the target is null because the conversion is static.
            invoker.Invoke(null!, arg0);
            // The target-only overload of the one-input invoker, kept for the same reason as in
            // the two-input stubs.
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for AttachableObject; it has the same shape as the inequality stubs, with
        /// == in place of !=.
        /// </summary>
        [Preserve]
        public static void AttachableObject_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            // Unity's == returns true for two null operands, so this evaluates to true here. It
            // also reports a destroyed object as equal to null, which is why scripts depend on
            // this operator rather than on reference comparison.
            _ = arg0 == arg1;
            // Same two-input instantiation as the != stubs, since == has the identical signature
            // (Object, Object) -> bool.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for AttachableObject, the third operator listed for this name.
        /// </summary>
        [Preserve]
        public static void AttachableObject_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            // Both operands null, so != gives false, the negation of the true that == gives for
            // the same inputs.
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub under the Pedestrian name; the body matches the other conversion stubs
        /// line for line.
        /// </summary>
        [Preserve]
        public static void Pedestrian_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            // The null local converts to false, as in every conversion stub here.
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for Pedestrian. Its two null locals compare equal, giving true.
        /// </summary>
        [Preserve]
        public static void Pedestrian_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for Pedestrian; with the same null locals the result is false.
        /// </summary>
        [Preserve]
        public static void Pedestrian_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub under the PathFollowModeController name.
        /// </summary>
        [Preserve]
        public static void PathFollowModeController_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            // Single-input instantiation, StaticFunctionInvoker<UnityEngine.Object, bool>, the
            // same one every conversion stub builds.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for PathFollowModeController.
        /// </summary>
        [Preserve]
        public static void PathFollowModeController_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            // The constructor again gets null; only the presence of this instantiation in the
            // method body matters for the build.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for PathFollowModeController.
        /// </summary>
        [Preserve]
        public static void PathFollowModeController_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub under the PathFollower name.
        /// </summary>
        [Preserve]
        public static void PathFollower_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for PathFollower; the two null locals make == true.
        /// </summary>
        [Preserve]
        public static void PathFollower_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for PathFollower; the same locals make != false.
        /// </summary>
        [Preserve]
        public static void PathFollower_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub under the ProtoBotController name.
        /// </summary>
        [Preserve]
        public static void ProtoBotController_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for ProtoBotController.
        /// </summary>
        [Preserve]
        public static void ProtoBotController_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for ProtoBotController.
        /// </summary>
        [Preserve]
        public static void ProtoBotController_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub under the GoalLightController name.
        /// </summary>
        [Preserve]
        public static void GoalLightController_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for GoalLightController.
        /// </summary>
        [Preserve]
        public static void GoalLightController_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for GoalLightController.
        /// </summary>
        [Preserve]
        public static void GoalLightController_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub under the CustomClickable name.
        /// </summary>
        [Preserve]
        public static void CustomClickable_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for CustomClickable.
        /// </summary>
        [Preserve]
        public static void CustomClickable_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for CustomClickable.
        /// </summary>
        [Preserve]
        public static void CustomClickable_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub under the UIVersionLoader name.
        /// </summary>
        [Preserve]
        public static void UIVersionLoader_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for UIVersionLoader.
        /// </summary>
        [Preserve]
        public static void UIVersionLoader_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for UIVersionLoader.
        /// </summary>
        [Preserve]
        public static void UIVersionLoader_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub under the ColliderRootReference name.
        /// </summary>
        [Preserve]
        public static void ColliderRootReference_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for ColliderRootReference.
        /// </summary>
        [Preserve]
        public static void ColliderRootReference_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for ColliderRootReference.
        /// </summary>
        [Preserve]
        public static void ColliderRootReference_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub under the FollowPathPoint name.
        /// </summary>
        [Preserve]
        public static void FollowPathPoint_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for FollowPathPoint.
        /// </summary>
        [Preserve]
        public static void FollowPathPoint_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for FollowPathPoint.
        /// </summary>
        [Preserve]
        public static void FollowPathPoint_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub under the TimeSpeedController name.
        /// </summary>
        [Preserve]
        public static void TimeSpeedController_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for TimeSpeedController.
        /// </summary>
        [Preserve]
        public static void TimeSpeedController_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for TimeSpeedController.
        /// </summary>
        [Preserve]
        public static void TimeSpeedController_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub under the VehicleController name.
        /// </summary>
        [Preserve]
        public static void VehicleController_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for VehicleController.
        /// </summary>
        [Preserve]
        public static void VehicleController_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for VehicleController.
        /// </summary>
        [Preserve]
        public static void VehicleController_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub under the WheelRotator name.
        /// </summary>
        [Preserve]
        public static void WheelRotator_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for WheelRotator.
        /// </summary>
        [Preserve]
        public static void WheelRotator_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for WheelRotator.
        /// </summary>
        [Preserve]
        public static void WheelRotator_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub for a namespaced component name; the body is identical to the other
        /// conversion stubs.
        /// </summary>
        [Preserve]
        public static void MeFirstGames_Tools_CommentHierarchy_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for the same namespaced name as the conversion stub above.
        /// </summary>
        [Preserve]
        public static void MeFirstGames_Tools_CommentHierarchy_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for that namespaced name.
        /// </summary>
        [Preserve]
        public static void MeFirstGames_Tools_CommentHierarchy_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub for another namespaced name; the locals and type arguments are still
        /// UnityEngine.Object.
        /// </summary>
        [Preserve]
        public static void SolvoBex_PMM_DataBase3D_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for that name.
        /// </summary>
        [Preserve]
        public static void SolvoBex_PMM_DataBase3D_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for that name.
        /// </summary>
        [Preserve]
        public static void SolvoBex_PMM_DataBase3D_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub for a namespaced wheel-controller name.
        /// </summary>
        [Preserve]
        public static void Braverex_ABraverexWheelController_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for that wheel-controller name.
        /// </summary>
        [Preserve]
        public static void Braverex_ABraverexWheelController_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for that wheel-controller name.
        /// </summary>
        [Preserve]
        public static void Braverex_ABraverexWheelController_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub for a namespaced LED-controller name.
        /// </summary>
        [Preserve]
        public static void Braverex_LEDController_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for that LED-controller name.
        /// </summary>
        [Preserve]
        public static void Braverex_LEDController_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for that LED-controller name.
        /// </summary>
        [Preserve]
        public static void Braverex_LEDController_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub for a namespaced menu-controller name.
        /// </summary>
        [Preserve]
        public static void Braverex_MenuBraverexController_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for that menu-controller name.
        /// </summary>
        [Preserve]
        public static void Braverex_MenuBraverexController_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for that menu-controller name.
        /// </summary>
        [Preserve]
        public static void Braverex_MenuBraverexController_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub for a namespaced pan-tilt controller name.
        /// </summary>
        [Preserve]
        public static void Braverex_PanTiltController_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Equality stub for that pan-tilt controller name.
        /// </summary>
        [Preserve]
        public static void Braverex_PanTiltController_op_Equality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 == arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Inequality stub for that pan-tilt controller name.
        /// </summary>
        [Preserve]
        public static void Braverex_PanTiltController_op_Inequality()
        {
            UnityEngine.Object arg0 = null!;
            UnityEngine.Object arg1 = null!;
            _ = arg0 != arg1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null!);
            invoker.Invoke(null!, arg0, arg1);
            invoker.Invoke(null!);
        }

        /// <summary>
        /// Conversion stub for a namespaced framework name, the only operator stub this class
        /// declares for that name.
        /// </summary>
        [Preserve]
        public static void Braverex_BraverexFramework_op_Implicit()
        {
            UnityEngine.Object arg0 = null!;
            // As in every conversion stub, the null local converts to false.
            _ = (bool)arg0;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null!);
            // The single-argument overload with a null target, the same call the other conversion
            // stubs make.
            invoker.Invoke(null!, arg0);
            // The target-only overload, which completes the references this stub keeps.
            invoker.Invoke(null!);
        }
    }
}
