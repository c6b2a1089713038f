/*
 * Keeps Unity's ==, != and implicit bool conversion on UnityEngine.Object, and the Visual
 * Scripting invoker types that call them, in ahead-of-time builds by naming them inside static
 * stub methods marked for preservation. Each stub declares null operands, applies one operator and
 * discards the result. It then builds a StaticFunctionInvoker closed over that operator's
 * signature and calls two Invoke overloads on it. No stub reads a result, no state is shared
 * between stubs, and the order in which they appear or run does not matter.
 */
namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// PreserveAttribute tells Unity's managed code stripping to keep this method even though
        /// nothing calls it, and with it everything its body references.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_BraverexFramework_op_Equality()
        {
            // Both operands are null because their values never matter; the stub exists for the
            // references it compiles, not for what it computes.
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            // Unity overloads == on UnityEngine.Object, and with two null operands it yields true;
            // the discard keeps the operator call without a variable nobody reads.
            _ = left == right;
            
            // Closes the invoker over two UnityEngine.Object parameters and a bool result,
            // matching the operator's signature, so ahead-of-time compilation emits code for that
            // exact generic type.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The first argument is the invocation target, null because the operator is static;
            // left and right follow in the operator's parameter order.
            invoker.Invoke(null, left, right);
            // With only a target, this call binds to a different Invoke overload than the line
            // above, so both entry points of the closed type get compiled.
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_BraverexFramework_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            // The != operator is a separate method from ==, so it needs its own reference to
            // survive stripping; with two nulls it yields false.
            _ = left != right;
            
            // Same closed invoker type as the equality stub, because both operators share the
            // signature (Object, Object) to bool.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_SlowBraverexObjectDetector_op_Implicit()
        {
            // A single operand is enough for the truth test, which Unity defines as an implicit
            // conversion from UnityEngine.Object to bool.
            UnityEngine.Object value = null;
            
            // The explicit cast invokes that implicit operator. It returns false for null and for
            // destroyed objects, so on this null value it yields false.
            _ = (bool)value;
            
            // Only two type arguments here: the one Object parameter and the bool result.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Its body compiles to the same operator call as every other equality stub, because the
        /// operands are typed as the base class.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_SlowBraverexObjectDetector_op_Equality()
        {
            // Operands are declared as UnityEngine.Object rather than as the named component, so
            // the comparison binds to the base-class operator.
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_SlowBraverexObjectDetector_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // An ahead-of-time build cannot generate code on demand, so a closed generic type with
            // no compiled instantiation has no code at runtime.
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Preservation is applied to each stub individually; an unreferenced public method can be
        /// stripped just like the members it mentions.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_SoundManager_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            _ = (bool)value;
            
            // bool is a value type, so ahead-of-time builds cannot cover this closed generic with
            // code shared across reference types; it needs this concrete instantiation.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_SoundManager_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            // Nothing reads the result; only the call site matters for keeping the operator.
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_SoundManager_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            // Unity's != is the negation of its == comparison, so a destroyed object compares
            // unequal to a live one but not to null.
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_SpawnInfo_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            // Uses the same cast as the other truth-test stubs; the component name in the method
            // name does not change which operator compiles.
            _ = (bool)value;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Target first, null because the conversion is a static operator, then the value to
            // convert.
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_SpawnInfo_op_Equality()
        {
            // A component that declares no operator of its own is compared with exactly this
            // base-class operator.
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_SpawnInfo_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Passing left and right after the null target mirrors the operator's own (left,
            // right) order.
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_SpeechBubbleManager_op_Implicit()
        {
            // null is the one value available without a scene object, and it is enough because the
            // conversion only has to be referenced, not exercised.
            UnityEngine.Object value = null;
            
            _ = (bool)value;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_SpeechBubbleManager_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left == right;
            
            // The constructor receives null here because this line exists to reference the
            // constructor and the closed type, not to bind an operator.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_SpeechBubbleManager_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            // With both operands null this evaluates to false; a live object compared with null
            // would give true.
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_VirtualIRSensor_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            // For a component that exists and has not been destroyed the conversion returns true,
            // so such a reference can be tested directly as a condition.
            _ = (bool)value;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_VirtualIRSensor_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            // Unity's == compares underlying object identity, so two references to the same
            // component are equal and a destroyed component equals null.
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The equality stub above does not reach this operator; inequality is a distinct method
        /// and is kept only through this reference.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_VirtualIRSensor_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_WheelColliderController_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            // As in the other truth-test stubs, the null value converts to false and the result is
            // never consulted.
            _ = (bool)value;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_WheelColliderController_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Each stub builds its own invoker locally; nothing is shared across stubs, so
            // removing one leaves the others unaffected.
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_WheelColliderController_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            // Two nulls compare equal under Unity's ==, so this inequality gives false, and the
            // stub discards it either way.
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_WheelNonPhysicsController_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            // The cast is written out because a plain variable reference is not a valid statement,
            // and the cast is what forces the conversion operator to be called.
            _ = (bool)value;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_WheelNonPhysicsController_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left == right;
            
            // Same closed type as every equality and inequality stub: StaticFunctionInvoker with
            // parameters Object and Object and result bool.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_WheelNonPhysicsController_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Typed call: the target slot comes first, then both operands in declaration order.
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_AGVRob_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            // The null value converts to false here, just as a destroyed component would.
            _ = (bool)value;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // One-parameter invoker call: null target, then the single value to test.
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_AGVRob_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            // Both sides are null, so this comparison would be true.
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_AGVRob_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Invoking through the invoker rather than directly references the generic method
            // bodies that Visual Scripting calls, not only the operator.
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_DefaultRob_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            // The conversion is static and lives on UnityEngine.Object, so the component named in
            // this stub has no effect on the code produced.
            _ = (bool)value;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_DefaultRob_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            // The target-only overload is referenced here as in every other stub, so each closed
            // invoker type carries both call paths.
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_DefaultRob_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Stubs under a namespaced name follow the same three-operator pattern; the extra name
        /// segment does not change the body.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_EmotionModule_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            // The truth test yields false on null; a maintainer adding a stub for a new component
            // can copy this body unchanged.
            _ = (bool)value;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_EmotionModule_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            // With UnityEngine.Object operands this binds to Unity's overload, not to reference
            // equality on object.
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_EmotionModule_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            // The result would be false for two nulls; it is discarded like every other operator
            // result in this class.
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_MovementLoggingModule_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            _ = (bool)value;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The instance slot is null because a static conversion has no receiver.
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_MovementLoggingModule_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Left and right are passed as typed arguments, so this call needs no boxing of the
            // operands.
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_MovementLoggingModule_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_BoxPusherModule_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            _ = (bool)value;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_BoxPusherModule_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            // Comparing null with null exercises only the null check inside the operator; any path
            // through the operator is enough to keep it.
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_BoxPusherModule_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The invoker call uses the same two locals as the inequality above, so both
            // references share one set of declarations.
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_ObjectPusherModule_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            // Truth-test stub: one local, one conversion, one two-argument invoker type.
            _ = (bool)value;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_ObjectPusherModule_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The typed Invoke overload takes the operands as Object, matching the invoker's first
            // two type arguments.
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_ObjectPusherModule_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            // Inequality needs its own stub even beside equality, because stripping keeps each
            // operator method only where it is named.
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_PusherModule_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            _ = (bool)value;
            
            // The bool type argument is the conversion's return type, not a parameter.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_PusherModule_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Each equality stub closes the same generic type, so the compiled instantiation is
            // produced once and referenced from every such stub.
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_PusherModule_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Typed call with both operands; the target stays null for every static operator in
            // this class.
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_RemoteControlModule_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            // The conversion on null is false regardless of which component type the reference
            // would hold at runtime.
            _ = (bool)value;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_RemoteControlModule_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The operands follow the null target in the same order as in the direct comparison
            // above.
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_RemoteControlModule_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            // The target-only call binds to the Invoke overload that takes no typed operands.
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_WebSocketRemoteControlModule_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            // The cast references the implicit operator declared on UnityEngine.Object, which
            // every component inherits.
            _ = (bool)value;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_WebSocketRemoteControlModule_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Stub bodies are identical across component names; only the method name records which
            // component the stub is listed for.
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_WebSocketRemoteControlModule_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_RemoteRobModule_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            _ = (bool)value;
            
            // A one-parameter invoker closes over Object and bool; that pair differs from the
            // comparison stubs' three-argument type.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_RemoteRobModule_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            // Evaluated for the reference only; the true result on two nulls is discarded.
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_RemoteRobModule_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Typed call: null target, then left and right.
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_ASensingModule_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            // Converts null to false; the stub needs the call, not the value.
            _ = (bool)value;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_ASensingModule_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The same closed type appears here again; the stub keeps its own reference so it does
            // not depend on any other stub.
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_ASensingModule_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            // Inequality on two nulls gives false, the negation of the equality result.
            _ = left != right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_SensingModule_op_Implicit()
        {
            UnityEngine.Object value = null;
            
            // Like every truth-test stub, this one ends with a typed call followed by a
            // target-only call on the same invoker.
            _ = (bool)value;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, value);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void Braverex_Modules_SensingModule_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            
            // This stub references the equality operator and the matching invoker in the same way
            // as the equality stubs above.
            _ = left == right;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The last typed call in the class, shaped like the others: null target, then both
            // operands.
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
    }
}
