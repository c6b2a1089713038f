/*
 * Keeps Unity's UnityEngine.Object equality, inequality and implicit bool operators, and the
 * StaticFunctionInvoker shapes that wrap them, reachable in ahead-of-time builds for each
 * component type named in the methods. Every method is static and marked Preserve so Unity's code
 * stripping keeps it. Each one evaluates a single operator on default, that is null, operands,
 * then builds an invoker with matching generic arguments and calls both of its Invoke overloads.
 * The operands are always typed UnityEngine.Object whatever type a method's name gives, so it is
 * that base class's operators that get referenced. The methods share no state, return nothing and
 * need no call order, and nothing reads the values they compute.
 */
using UnityEngine;
using Unity.VisualScripting;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// With both operands null, _t2 is false. The invoker gets a null constructor argument and
        /// null targets because only the references matter here. Closing StaticFunctionInvoker over
        /// (Object, Object, bool) makes that generic instantiation exist in the ahead-of-time
        /// build. Calling Invoke once with the two operands and once with the target alone keeps
        /// both overloads.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_RoadSignData_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// The cast uses UnityEngine.Object's implicit bool conversion, which is false for null and
        /// for destroyed objects; here it yields false. The invoker takes one Object and returns
        /// bool, which is the shape of that conversion.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_BraverexSpawner_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Both operands are null, so _t2 is true. Unity's == also treats a destroyed object as
        /// equal to null, so it differs from a plain reference check.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_BraverexSpawner_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Same inequality body as the road-sign stub. Each type keeps its own method, and the name
        /// that encodes the type and the operator keeps every method unique in the class.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_BraverexSpawner_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for the spawner manager. (bool)_t0 is false because default of a
        /// reference type is null.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_BraverexSpawnerManager_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Removing Preserve from a stub like this one lets Unity's code stripping drop the method,
        /// and the operator and invoker references go with it.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_BraverexSpawnerManager_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Unity declares != as its own operator method, separate from ==, so it needs this
        /// reference in addition to the equality stub above.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_BraverexSpawnerManager_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for Tag. Its body is the same as the other truth-test stubs, and only
        /// the method name differs.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_Tag_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Equality stub for Tag. The argument-taking Invoke receives _t0 and _t1, both null, and a
        /// null target.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_Tag_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Inequality stub for Tag. Two null operands give false for !=.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_Tag_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for UnloadBoxZone. The two-type-argument invoker matches the one-operand
        /// conversion.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_UnloadBoxZone_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Equality stub for UnloadBoxZone. It uses the three-type-argument invoker that serves
        /// both binary operators.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_UnloadBoxZone_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Inequality stub for UnloadBoxZone. The final Invoke(null) passes only a target and no
        /// operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_UnloadBoxZone_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for SpawnerOptions. Another component type would be covered by three
        /// stubs of this same form.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_SpawnerOptions_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Equality stub for SpawnerOptions. Its discarded result is true, since both sides are
        /// null.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_SpawnerOptions_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Inequality stub for SpawnerOptions. Its discarded result is false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_SpawnerOptions_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for UnloadBoxZoneTrigger. Its operand is the same null Object as in
        /// every other stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_UnloadBoxZoneTrigger_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Equality stub for UnloadBoxZoneTrigger. It has the same body and references as the other
        /// equality stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_UnloadBoxZoneTrigger_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Inequality stub for UnloadBoxZoneTrigger, which completes its set of three operators.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Braverex_Simulator_Scenes_Objects_UnloadBoxZoneTrigger_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for FpsToText. Like the rest, its cast goes through UnityEngine.Object
        /// rather than any member of that type.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Performance_FpsToText_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Equality stub for FpsToText, comparing two nulls.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Performance_FpsToText_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Inequality stub for FpsToText.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Performance_FpsToText_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for the NWH WheelController3D CameraDefault type. Library types get the
        /// same treatment as the simulator's own types.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_CameraDefault_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Equality stub for CameraDefault. Its operands stay UnityEngine.Object, so no library
        /// member is touched.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_CameraDefault_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Inequality stub for CameraDefault.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_CameraDefault_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for CameraFollow. It yields false on its null operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_CameraFollow_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Equality stub for CameraFollow.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_CameraFollow_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Inequality stub for CameraFollow.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_CameraFollow_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for CarController. Its invoker is created fresh on each call and then
        /// dropped.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_CarController_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Equality stub for CarController.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_CarController_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Inequality stub for CarController.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_CarController_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for CarControllerWheelCollider.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_CarControllerWheelCollider_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Equality stub for CarControllerWheelCollider. Its discarded result is true, since both
        /// sides are null.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_CarControllerWheelCollider_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Inequality stub for CarControllerWheelCollider.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_CarControllerWheelCollider_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for CenterOfMass.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_CenterOfMass_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Equality stub for CenterOfMass.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_CenterOfMass_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Inequality stub for CenterOfMass.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_CenterOfMass_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for GUIController. It uses the same (Object, bool) invoker shape as
        /// every truth test here.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_GUIController_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Equality stub for GUIController.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_GUIController_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Inequality stub for GUIController.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_GUIController_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for Vehicle.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_Vehicle_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Equality stub for Vehicle.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_Vehicle_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Inequality stub for Vehicle. This is the last of the wheel-controller group.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void NWH_WheelController3D_Vehicle_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for the indicator BodyRenderer type. The indicator group follows the
        /// same pattern as the groups above.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Cogobyte_SmartProceduralIndicators_BodyRenderer_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Equality stub for BodyRenderer.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Cogobyte_SmartProceduralIndicators_BodyRenderer_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Inequality stub for BodyRenderer.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Cogobyte_SmartProceduralIndicators_BodyRenderer_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for OutlineBodyRenderer.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Cogobyte_SmartProceduralIndicators_OutlineBodyRenderer_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Equality stub for OutlineBodyRenderer.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Cogobyte_SmartProceduralIndicators_OutlineBodyRenderer_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Inequality stub for OutlineBodyRenderer.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Cogobyte_SmartProceduralIndicators_OutlineBodyRenderer_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for ShapesBodyRenderer.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Cogobyte_SmartProceduralIndicators_ShapesBodyRenderer_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Equality stub for ShapesBodyRenderer.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Cogobyte_SmartProceduralIndicators_ShapesBodyRenderer_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Inequality stub for ShapesBodyRenderer.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Cogobyte_SmartProceduralIndicators_ShapesBodyRenderer_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for ArrowPath.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Cogobyte_SmartProceduralIndicators_ArrowPath_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
        /// <summary>
        /// Equality stub for ArrowPath.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Cogobyte_SmartProceduralIndicators_ArrowPath_op_Equality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 == _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Inequality stub for ArrowPath.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Cogobyte_SmartProceduralIndicators_ArrowPath_op_Inequality() { var _t0 = default(UnityEngine.Object); var _t1 = default(UnityEngine.Object); var _t2 = (_t0 != _t1); var _t3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); _t3.Invoke(null, _t0, _t1); _t3.Invoke(null); }
        /// <summary>
        /// Truth-test stub for BezierArrowPath, the last method in the class. Like the rest, it
        /// casts a default UnityEngine.Object, so its result is false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] public static void Cogobyte_SmartProceduralIndicators_BezierArrowPath_op_Implicit() { var _t0 = default(UnityEngine.Object); var _t1 = (bool)_t0; var _t2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); _t2.Invoke(null, _t0); _t2.Invoke(null); }
    }
}
