/*
 * Holds static methods that are never called and exist so an ahead-of-time build compiles and
 * keeps UnityEngine.Object's implicit bool conversion, its == operator and its != operator,
 * together with the closed StaticFunctionInvoker generic types that match those operators. Each
 * method name pairs an Input System or Timeline type with one operator, but every body works only
 * on UnityEngine.Object, the base class those types inherit the operators from. The methods share
 * no state and need no call order. Each one builds null locals, applies the operator, then builds
 * an invoker and calls both its argument-taking and its target-only Invoke form. The Preserve
 * attribute keeps Unity's code stripping from removing the methods, and the warning suppressions
 * below silence what the compiler reports for this repeated pattern.
 */
#pragma warning disable CS0219
#pragma warning disable CS0169
#pragma warning disable CS0168
#pragma warning disable CS0618
#pragma warning disable CS0612
#pragma warning disable CS0067
#pragma warning disable CS0109
#pragma warning disable CS1718
#pragma warning disable CS1720
#pragma warning disable CS1525
#pragma warning disable CS0108
#pragma warning disable CS0114
#pragma warning disable CS1998
#pragma warning disable CS0693

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_XR_TrackedPoseDriver_op_Implicit()
        {
            // The default of a class type is null, so op1 starts as a null reference. It is typed
            // as UnityEngine.Object rather than TrackedPoseDriver because the conversion being
            // referenced is declared on that base class.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            // Assigning op1 to a bool local forces C# to apply UnityEngine.Object's implicit bool
            // conversion. With op1 null this yields false, which is the same answer Unity gives
            // for a component that has been destroyed.
            bool op2 = op1;
            // The type arguments <Object, bool> mirror the conversion's signature: one Object
            // parameter and a bool result. An ahead-of-time compiler only generates code for
            // generic instantiations it can see, so naming this closed type is what brings it into
            // the build.
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            // The first argument is the invocation target, passed as null because the operator is
            // static and has no instance. The second argument is the operand.
            invoker.Invoke(null, op1);
            // The target-only overload is also called, so that both Invoke forms are referenced
            // from this body.
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_XR_TrackedPoseDriver_op_Equality()
        {
            // Both operands are declared as UnityEngine.Object, and that declared type decides
            // which == the compiler binds to below.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // Because both static types are UnityEngine.Object, C# picks Unity's overloaded ==
            // instead of plain reference comparison. For two nulls it returns true. The result
            // goes into a local because a bare == expression is not a valid C# statement.
            var op3 = op1 == op2;
            // There are three type arguments: two Object parameters followed by the bool result.
            // If this order differed from the operator's signature, the stub would reference a
            // different instantiation.
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            // Both operands follow the null target, in the same order as the invoker's type
            // parameters.
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_XR_TrackedPoseDriver_op_Inequality()
        {
            // Each method declares its own op1 and op2. No local is shared across stubs, so
            // editing one method never changes another.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // Unity's != is the negation of its ==, so two null operands give false here.
            var op3 = op1 != op2;
            // This is the same two-parameter, bool-result instantiation used by the equality stub.
            // Repeating it is harmless, because the compiler generates each closed generic type
            // once.
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_EnhancedTouch_TouchSimulation_op_Implicit()
        {
            // This body is identical to the TrackedPoseDriver conversion stub. The method name is
            // the only place TouchSimulation appears.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            // Unity's conversion treats a destroyed object like null, so a reference to a removed
            // TouchSimulation component would also convert to false.
            bool op2 = op1;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_EnhancedTouch_TouchSimulation_op_Equality()
        {
            // Method names must stay unique within AotStubs. Every stub takes no parameters, so
            // two methods with the same name would be a compile error rather than an overload.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // Unity's == compares the native objects two references stand for, and a destroyed
            // object also compares equal to null.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_EnhancedTouch_TouchSimulation_op_Inequality()
        {
            // Inequality stubs mirror the equality stubs exactly. Only the operator differs.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            var op3 = op1 != op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            // Operand order does not affect the result here, because != on two values is
            // symmetric.
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_InputSystemUIInputModule_op_Implicit()
        {
            // InputSystemUIInputModule inherits its bool conversion from UnityEngine.Object
            // through several base classes, so the body names only that root type.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            bool op2 = op1;
            // The one-parameter, bool-result invoker matches what a script gets when it treats the
            // module as a condition.
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_InputSystemUIInputModule_op_Equality()
        {
            // The global:: prefix makes name lookup start at the root namespace. Without it, code
            // inside Unity.VisualScripting.Generated.Aot could resolve UnityEngine relative to the
            // enclosing namespaces.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // The operator applied here comes from the operand types. It does not come from the
            // type in the method name.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_InputSystemUIInputModule_op_Inequality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // With two null operands this evaluates to false, because Unity treats both as equal.
            var op3 = op1 != op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            // The two arguments after the null target match the Object, Object parameters declared
            // on the invoker.
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_MultiplayerEventSystem_op_Implicit()
        {
            // This is the same conversion stub written for MultiplayerEventSystem. It uses no
            // state from the module stubs above.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            bool op2 = op1;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            // The operand is passed directly after the target, the only argument this
            // one-parameter invoker takes.
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_MultiplayerEventSystem_op_Equality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // Statement order matters only because op1 and op2 must be declared before they are
            // used. The operator and the invoker do not depend on each other.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_MultiplayerEventSystem_op_Inequality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // The result is stored in op3 for the same reason the equality stubs store theirs: a
            // bare comparison cannot stand as a statement.
            var op3 = op1 != op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_TrackedDeviceRaycaster_op_Implicit()
        {
            // TrackedDeviceRaycaster stubs follow the same three-operator set as every other type
            // named in this class.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            bool op2 = op1;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            // This argument-taking call and the target-only call that follows keep both Invoke
            // forms referenced for this instantiation.
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_TrackedDeviceRaycaster_op_Equality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // For a raycaster destroyed at runtime, Unity's == against null would return true even
            // though the reference is not null.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_TrackedDeviceRaycaster_op_Inequality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            var op3 = op1 != op2;
            // The generic arguments here must stay Object, Object, bool. Changing them to the
            // named component type would reference a different generic instantiation.
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_VirtualMouseInput_op_Implicit()
        {
            // The conversion stub for VirtualMouseInput. It still works only on the
            // UnityEngine.Object base.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            // Tracing with op1 = null: the conversion checks for a live object, finds none, and
            // yields false.
            bool op2 = op1;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_VirtualMouseInput_op_Equality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // Two nulls compare equal under Unity's operator, so op3 would be true.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_VirtualMouseInput_op_Inequality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // Two nulls are not unequal, so op3 would be false.
            var op3 = op1 != op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenButton_op_Implicit()
        {
            // The OnScreen stubs below repeat the pattern for three on-screen control types, one
            // operator each.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            bool op2 = op1;
            // This is the single-argument conversion invoker, the same closed type as in the
            // earlier conversion stubs.
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenButton_op_Equality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // Swapping op1 and op2 would not change the result, because Unity's equality is
            // symmetric.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenButton_op_Inequality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // The inequality result is the inverse of the equality result above for the same pair
            // of operands.
            var op3 = op1 != op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenControl_op_Implicit()
        {
            // OnScreenControl's stubs are identical in body to OnScreenButton's. Only the names
            // differ.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            bool op2 = op1;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            // The target argument stays null for every invocation in this class, since all the
            // operators referenced are static.
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenControl_op_Equality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // When a new type needs stubs, copy this shape with the Preserve attribute. The
            // operands stay typed as UnityEngine.Object.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenControl_op_Inequality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // The != here binds to UnityEngine.Object's overload, because both operands are
            // declared with that type.
            var op3 = op1 != op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenStick_op_Implicit()
        {
            // This is the conversion stub for OnScreenStick, the last of the on-screen control
            // types.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            // Like every conversion stub, this gives false for a null or destroyed object and true
            // for a live one.
            bool op2 = op1;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenStick_op_Equality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // The equality check for OnScreenStick resolves to the same UnityEngine.Object
            // operator as all the others.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenStick_op_Inequality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // This inequality stub closes the Input System group. The Timeline types start below.
            var op3 = op1 != op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ActivationTrack_op_Implicit()
        {
            // Timeline tracks and assets derive from UnityEngine.Object through ScriptableObject
            // rather than through MonoBehaviour, so the same operators apply.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            bool op2 = op1;
            // This is the bool conversion invoker for ActivationTrack, with the same <Object,
            // bool> arguments as the Input System stubs.
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ActivationTrack_op_Equality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // With two null operands, op3 would be true, matching every other equality stub.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ActivationTrack_op_Inequality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // Unity's != returns true only when the two operands do not refer to the same live
            // object.
            var op3 = op1 != op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationPlayableAsset_op_Implicit()
        {
            // This is the conversion stub for AnimationPlayableAsset. Its body still names only
            // UnityEngine.Object.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            bool op2 = op1;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            // The operand-passing call references the invoker's argument-taking Invoke form.
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationPlayableAsset_op_Equality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // Applies Unity's == to two Object references. A destroyed asset would also compare
            // equal to null.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationPlayableAsset_op_Inequality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // The != stub for AnimationPlayableAsset, the logical inverse of the stub above.
            var op3 = op1 != op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationTrack_op_Implicit()
        {
            // AnimationTrack gets the same three stubs as the other track types.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            bool op2 = op1;
            // The closed type StaticFunctionInvoker<Object, bool> is named again here, and the
            // compiler emits it only once.
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationTrack_op_Equality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // Unity's equality operator applies here, not reference equality, because both
            // operands are declared as UnityEngine.Object.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationTrack_op_Inequality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // The result of != on two nulls is false.
            var op3 = op1 != op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_TimelineAsset_op_Implicit()
        {
            // TimelineAsset converts to bool through UnityEngine.Object exactly like the
            // components above.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            // The assignment to a bool local is what makes the compiler insert the implicit
            // conversion call.
            bool op2 = op1;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_TimelineAsset_op_Equality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // Equality for TimelineAsset also binds to the base-class operator.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_TimelineAsset_op_Inequality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // This is the inequality operator referenced for TimelineAsset.
            var op3 = op1 != op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_TrackAsset_op_Implicit()
        {
            // TrackAsset is the base of the other track types stubbed in this class, yet it gets
            // its own stubs, because stubs are listed per type name.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            bool op2 = op1;
            // This is the one-parameter invoker for the conversion operator.
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_TrackAsset_op_Equality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // Comparing two nulls gives true.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_TrackAsset_op_Inequality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // Comparing two nulls for inequality gives false.
            var op3 = op1 != op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioPlayableAsset_op_Implicit()
        {
            // AudioPlayableAsset's conversion stub.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            bool op2 = op1;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            // The argument follows the null target, as in every conversion stub.
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioPlayableAsset_op_Equality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // AudioPlayableAsset's equality stub.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioPlayableAsset_op_Inequality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // AudioPlayableAsset's inequality stub.
            var op3 = op1 != op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioTrack_op_Implicit()
        {
            // AudioTrack's conversion stub, which is identical in body to the other track
            // conversions.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            bool op2 = op1;
            // These type arguments must match the conversion's single Object parameter and its
            // bool result.
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioTrack_op_Equality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // AudioTrack's equality stub.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioTrack_op_Inequality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // AudioTrack's inequality stub.
            var op3 = op1 != op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlPlayableAsset_op_Implicit()
        {
            // ControlPlayableAsset's conversion stub.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            bool op2 = op1;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            // Both Invoke forms are referenced, as in every stub.
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlPlayableAsset_op_Equality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // ControlPlayableAsset's equality stub.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlPlayableAsset_op_Inequality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // ControlPlayableAsset's inequality stub.
            var op3 = op1 != op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlTrack_op_Implicit()
        {
            // ControlTrack's conversion stub.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            bool op2 = op1;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            // The single operand is passed after the null target.
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlTrack_op_Equality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // ControlTrack's equality stub.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlTrack_op_Inequality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // ControlTrack's inequality stub.
            var op3 = op1 != op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_Marker_op_Implicit()
        {
            // Marker derives from ScriptableObject, so its bool conversion is again
            // UnityEngine.Object's.
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            // A null marker reference converts to false here.
            bool op2 = op1;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, op1);
            invoker.Invoke(null);
        }
        /// <summary>Only for AOT code generation.</summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_Marker_op_Equality()
        {
            UnityEngine.Object op1 = default(global::UnityEngine.Object);
            UnityEngine.Object op2 = default(global::UnityEngine.Object);
            // For Marker the equality operator is referenced, and two nulls compare equal.
            var op3 = op1 == op2;
            var invoker = new global::Unity.VisualScripting.StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            // Both operands are passed to the two-parameter invoker after the null target.
            invoker.Invoke(null, op1, op2);
            // The target-only call ends the stub. No value from any stub is returned or stored
            // outside its method.
            invoker.Invoke(null);
        }
    }
}
