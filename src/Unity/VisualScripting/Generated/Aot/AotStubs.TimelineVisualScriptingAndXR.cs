/*
 * Holds parameterless static stub methods that each reference one UnityEngine.Object operator
 * twice: once by evaluating it directly on default locals, and once through a
 * StaticFunctionInvoker closed over matching generic arguments. Equality and inequality stubs use
 * the three-argument invoker form, with two Object operands and a bool result. Truth-test stubs
 * use the two-argument form, with one Object operand and a bool result. Every method carries the
 * Preserve attribute, so Unity's managed code stripping keeps the stub and whatever its body
 * references. The methods share no state and need no call order; only the references in each body
 * matter, never a computed value.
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
		/// Preserve keeps this stub through managed code stripping, and with it the inequality
		/// operator and the invoker instantiation its body names. The method name mentions a
		/// Timeline type, but every local is typed UnityEngine.Object, so the operator bound here
		/// is the one declared on UnityEngine.Object.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_Marker_op_Inequality()
		{
			// The default of a reference type is null, so both operands start as null; the stub
			// needs only the static types, not live instances.
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			// The discard keeps the compiled call to the != operator while dropping its result.
			// Worked case: both operands are null, so UnityEngine.Object's inequality gives false,
			// and nothing reads it.
			_ = obj0 != obj1;

			// The generic arguments mirror the operator's shape: two Object operands in, bool out.
			// Naming this closed generic type is what makes the ahead-of-time compiler emit code
			// for exactly this instantiation, so changing any argument would cover a different
			// signature.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Target first, then both operands; the target is null because the member being
			// wrapped is static.
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			// The shorter Invoke overload is referenced too, so both overloads are named for these
			// generic arguments; dropping either line leaves that overload unreferenced for this
			// instantiation.
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Truth-test stub. C# needs each parameterless static stub in this class to have a
		/// distinct name, which is why the type name is folded into the method name rather than
		/// expressed through parameters.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_MarkerTrack_op_Implicit()
		{
			// One operand is enough here because the conversion is unary.
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			// The explicit cast invokes UnityEngine.Object's implicit bool conversion, the one
			// behind if (obj) checks. For this null operand it yields false, and the result is
			// discarded.
			_ = (bool)obj0;

			// Two generic arguments, one operand and the bool result, match the unary conversion;
			// the three-argument form used by the comparison stubs would not cover this signature.
			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			// Passes the target and then a single argument, matching the one-operand signature.
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub, identical in shape to the inequality stubs except for the operator in its
		/// body.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_MarkerTrack_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			// Two null operands compare equal under UnityEngine.Object's ==, so this evaluates to
			// true before being discarded.
			_ = obj0 == obj1;

			// Same closed generic type as the inequality stubs. Equality and inequality share one
			// signature, so both stubs preserve this one instantiation, and each one alone would
			// already name it.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for the same type, completing its set of truth test, equality and
		/// inequality.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_MarkerTrack_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			// Binds to UnityEngine.Object's != because both locals are declared as
			// UnityEngine.Object, whatever type the method name refers to.
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Every type from here on gets the same trio of stubs. Adding a type means copying all
		/// three with new, unique names and leaving the bodies unchanged, since the bodies never
		/// mention the type itself.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_SignalTrack_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			// Worked case: obj0 is null, so (bool)obj0 is false; a live object would give true.
			_ = (bool)obj0;

			// Matches the truth-test signature Object to bool.
			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// The body is the same as every other equality stub; only the method name ties it to a
		/// type.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_SignalTrack_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			// With obj0 and obj1 both null, == returns true; with two distinct live objects it
			// would return false.
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality counterpart of the stub above.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_SignalTrack_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			// The result, false for two nulls, is discarded; only the emitted operator call
			// matters.
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Truth-test stub in the same pattern; the cast and the invoker both refer to the
		/// Object-to-bool conversion.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_SignalAsset_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			// The cast must stay explicit: assigning obj0 to a discard without it would not call
			// the bool conversion at all.
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub; see the earlier equality stubs for the operand and result trace.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_SignalAsset_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Calls the overload taking a target plus two arguments; the null target again
			// reflects a static member.
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub following the same two-operand pattern.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_SignalAsset_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Truth-test stub for the next type in the list, unchanged in body.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_SignalEmitter_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			// Supplies one operand after the null target, as the unary signature requires.
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub; the operand types stay UnityEngine.Object so that the operator lookup
		/// lands on that class.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_SignalEmitter_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub; all inequality bodies in this class are interchangeable.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_SignalEmitter_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Truth-test stub. Renaming it changes nothing at runtime, but the new name must not clash
		/// with any other stub here.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_SignalReceiver_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			// One operand after the target, matching the Object-to-bool signature.
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub in the standard shape.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_SignalReceiver_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Passes two null operands to match the binary signature.
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub in the standard shape.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_SignalReceiver_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Truth-test stub; the cast line and the invoker lines together name the conversion both
		/// directly and generically.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_GroupTrack_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub. Its direct == line keeps the operator body itself, while the invoker
		/// lines cover the generic wrapper around it.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_GroupTrack_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_GroupTrack_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Truth-test stub in the same pattern.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_PlayableTrack_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_PlayableTrack_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			// Two nulls compare equal, giving true, which is then discarded.
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Timeline_PlayableTrack_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// This name carries no namespace prefix, unlike most others, but the body still binds to
		/// UnityEngine.Object, so it behaves exactly like the prefixed stubs.
		/// </summary>
		[Preserve]
		public static void TimelinePreferences_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub following the unprefixed naming used just above.
		/// </summary>
		[Preserve]
		public static void TimelinePreferences_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub.
		/// </summary>
		[Preserve]
		public static void TimelinePreferences_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Truth-test stub, again without a namespace prefix in its name.
		/// </summary>
		[Preserve]
		public static void TimelineProjectSettings_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub.
		/// </summary>
		[Preserve]
		public static void TimelineProjectSettings_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub.
		/// </summary>
		[Preserve]
		public static void TimelineProjectSettings_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// From here on the names refer to Visual Scripting types, yet the bodies are unchanged,
		/// because operator resolution depends only on the declared local type.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_AnimatorMessageListener_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		[Preserve]
		public static void Unity_VisualScripting_AnimatorMessageListener_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_AnimatorMessageListener_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Truth-test stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_LudiqBehaviour_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_LudiqBehaviour_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_LudiqBehaviour_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Truth-test stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_LudiqScriptableObject_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_LudiqScriptableObject_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_LudiqScriptableObject_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Truth-test stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_MacroScriptableObject_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_MacroScriptableObject_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_MacroScriptableObject_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Truth-test stub for the next Visual Scripting type.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_ScriptGraphAsset_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_ScriptGraphAsset_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_ScriptGraphAsset_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Truth-test stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_ScriptMachine_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_ScriptMachine_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_ScriptMachine_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Truth-test stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_StateGraphAsset_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_StateGraphAsset_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_StateGraphAsset_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Truth-test stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_StateMachine_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_StateMachine_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_StateMachine_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Truth-test stub. The type named here comes from a different namespace than the Timeline
		/// and Visual Scripting ones, but the body still refers only to UnityEngine.Object.
		/// </summary>
		[Preserve]
		public static void UnityEngine_SpatialTracking_TrackedPoseDriver_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub.
		/// </summary>
		[Preserve]
		public static void UnityEngine_SpatialTracking_TrackedPoseDriver_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Inequality stub.
		/// </summary>
		[Preserve]
		public static void UnityEngine_SpatialTracking_TrackedPoseDriver_op_Inequality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 != obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Truth-test stub; as everywhere else, the Object-to-bool conversion is referenced both
		/// directly and through the invoker.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Experimental_XR_Interaction_BasePoseProvider_op_Implicit()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			_ = (bool)obj0;

			StaticFunctionInvoker<UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			staticMethodInvoker0.Invoke(null, obj0);
			staticMethodInvoker0.Invoke(null);
		}

		/// <summary>
		/// Equality stub. Like every other stub in this class, it takes no arguments, returns
		/// nothing and reads no shared state, so its position in the list has no effect.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Experimental_XR_Interaction_BasePoseProvider_op_Equality()
		{
			UnityEngine.Object obj0 = default(UnityEngine.Object);
			UnityEngine.Object obj1 = default(UnityEngine.Object);
			_ = obj0 == obj1;

			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticMethodInvoker0
				= new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Target and two null operands, matching the binary invoker signature used by every
			// comparison stub above.
			staticMethodInvoker0.Invoke(null, obj0, obj1);
			staticMethodInvoker0.Invoke(null);
		}
	}
}
