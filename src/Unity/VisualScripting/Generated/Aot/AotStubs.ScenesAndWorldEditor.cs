/*
 * Keeps Unity's null-aware operators on UnityEngine.Object (equality, inequality and the implicit
 * conversion to bool) in the build, along with StaticFunctionInvoker generic types of matching
 * shape. Each static method applies one operator to null locals, then builds an invoker with the
 * same parameter and result types and calls two of its Invoke overloads. This way both the direct
 * operator and the invoker's call path are referenced in code. The methods share no state and need
 * no call order. Each method name pairs a simulator type with an operator, but every body works on
 * UnityEngine.Object alone.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
	/// <summary>
	/// Preserve on the class and on each method tells Unity's managed code stripping to keep a
	/// member even when nothing calls it. Nothing in this class calls these methods, so without the
	/// attribute they could be removed, and the operator and invoker references inside them would
	/// go with them.
	/// </summary>
	[Preserve]
	public class AotStubs
	{
		/// <summary>
		/// Inequality stub. Whatever type the method name carries, a and b are declared as
		/// UnityEngine.Object, so the != bound below is UnityEngine.Object's own operator.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_FourWallsSceneController_op_Inequality()
		{
			// Null locals are enough, because the body needs only the references to the operator
			// and the invoker types; no value leaves the method.
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			// Worked case: both operands are null, so Unity's == would be true and != gives false.
			// r12 holds false and is not read again.
			bool r12 = a != b;
			// The type arguments give two UnityEngine.Object parameters and a bool result,
			// matching the binary operator. The constructor receives null, and the instance serves
			// only the two calls below.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker123 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// The first argument is the target, null for a static member; a and b follow as the
			// two operands.
			invoker123.Invoke(null, a, b);
			// Target-only call on the same instantiation, also referenced so that both Invoke call
			// shapes are kept.
			invoker123.Invoke(null);
		}
		
		/// <summary>
		/// Truth-test stub for the implicit conversion from UnityEngine.Object to bool.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_MazeRandomSceneController_op_Implicit()
		{
			UnityEngine.Object a = null;
			// Assigning to bool applies the implicit operator. It returns false for a null
			// reference and also for an object Unity has already destroyed, a case that a plain
			// reference check such as (object)a == null would not catch.
			bool r10 = a;
			// Unary shape: one Object parameter and a bool result. This is a separate generic
			// instantiation from the binary stubs, so both kinds appear.
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker101 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			// Null target, then the single operand a.
			invoker101.Invoke(null, a);
			invoker101.Invoke(null);
		}
		
		/// <summary>
		/// Equality stub, built like the inequality stub but with ==.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_MazeRandomSceneController_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			// Two null references compare equal, so r12 is true; a destroyed object on either side
			// would also compare equal to null.
			bool r12 = a == b;
			// Each stub builds its own invoker even when the type arguments repeat, so removing
			// one stub leaves the others' references in place.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker135 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker135.Invoke(null, a, b);
			invoker135.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the next named type. From here on, each named type gets the same
		/// three stubs: implicit bool, then ==, then !=.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_MazeRandomSceneController_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			// Keep these type arguments in step with the operator's signature; a mismatch would
			// keep an instantiation other than <Object, Object, bool>.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker148 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker148.Invoke(null, a, b);
			invoker148.Invoke(null);
		}
		
		/// <summary>
		/// Truth-test stub. A check written as if (a) in C# goes through this same implicit
		/// operator and, with a null as here, takes the false branch.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_OccupiedParkingSceneController_op_Implicit()
		{
			UnityEngine.Object a = null;
			bool r10 = a;
			// The invoker wraps a one-argument function, so only the single-operand call and the
			// target-only call are made on it.
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker163 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker163.Invoke(null, a);
			invoker163.Invoke(null);
		}
		
		/// <summary>
		/// Equality stub; its body differs from the other equality stubs only in the invoker
		/// variable's name.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_OccupiedParkingSceneController_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			// Example: if a held a live object and b were null, == would give false. With both
			// null as written, it gives true.
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker196 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker196.Invoke(null, a, b);
			invoker196.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub. Unity's != is the negation of ==, so this stub and the one above give
		/// opposite results on the same operands: false here, true above.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_OccupiedParkingSceneController_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker209 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker209.Invoke(null, a, b);
			invoker209.Invoke(null);
		}
		
		/// <summary>
		/// Truth-test stub for the next named type; its locals, conversion and invoker calls match
		/// the other truth-test stubs.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_PedestrianRoadRandomSceneController_op_Implicit()
		{
			UnityEngine.Object a = null;
			// r10 receives the conversion result and is never read, so only the reference to the
			// operator matters.
			bool r10 = a;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker224 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker224.Invoke(null, a);
			invoker224.Invoke(null);
		}
		
		/// <summary>
		/// Equality stub. Declaring a or b with a type that defines its own == would bind that
		/// operator instead and change which method this stub keeps.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_PedestrianRoadRandomSceneController_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker257 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker257.Invoke(null, a, b);
			invoker257.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub. The Invoke arguments are typed as object, so a and b pass through as
		/// plain references with no user-defined conversion before the call.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_PedestrianRoadRandomSceneController_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker270 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker270.Invoke(null, a, b);
			invoker270.Invoke(null);
		}
		
		/// <summary>
		/// Truth-test stub. The conversion takes no second operand, so only a is declared.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_RandomBlockSceneController_op_Implicit()
		{
			UnityEngine.Object a = null;
			bool r10 = a;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker285 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker285.Invoke(null, a);
			invoker285.Invoke(null);
		}
		
		/// <summary>
		/// Equality stub; with the same two null operands, the result is true.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_RandomBlockSceneController_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker318 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker318.Invoke(null, a, b);
			invoker318.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub; with the same two null operands, the result is false.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_RandomBlockSceneController_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker331 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker331.Invoke(null, a, b);
			invoker331.Invoke(null);
		}
		
		/// <summary>
		/// Triple for the next named type, in the order used throughout: implicit bool, ==, !=.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_RandomFourCylindersSceneController_op_Implicit()
		{
			UnityEngine.Object a = null;
			bool r10 = a;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker346 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker346.Invoke(null, a);
			invoker346.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_RandomFourCylindersSceneController_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker379 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker379.Invoke(null, a, b);
			invoker379.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub; the null target in the three-argument call reflects that the wrapped
		/// operator is static, so there is no instance to pass.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_RandomFourCylindersSceneController_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker392 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker392.Invoke(null, a, b);
			invoker392.Invoke(null);
		}
		
		/// <summary>
		/// Triple for a named type that ends in Scene rather than SceneController; the bodies do
		/// not depend on the name.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_RandomParkingDistanceScene_op_Implicit()
		{
			UnityEngine.Object a = null;
			bool r10 = a;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker407 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker407.Invoke(null, a);
			invoker407.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_RandomParkingDistanceScene_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker440 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker440.Invoke(null, a, b);
			invoker440.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_RandomParkingDistanceScene_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker453 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker453.Invoke(null, a, b);
			invoker453.Invoke(null);
		}
		
		/// <summary>
		/// Triple for the next named type, unchanged in shape: the same locals, the same operator,
		/// and a fresh invoker of matching arity.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_RandomSceneController_op_Implicit()
		{
			UnityEngine.Object a = null;
			bool r10 = a;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker468 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker468.Invoke(null, a);
			invoker468.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_RandomSceneController_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker501 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker501.Invoke(null, a, b);
			invoker501.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub; the unary bool conversion is not involved here, only the binary
		/// operator and its two-parameter invoker.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_RandomSceneController_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker514 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker514.Invoke(null, a, b);
			invoker514.Invoke(null);
		}
		
		/// <summary>
		/// Truth-test stub; like every other truth-test stub, it yields false for its null operand.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_RecyclingRandomScene_op_Implicit()
		{
			UnityEngine.Object a = null;
			bool r10 = a;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker529 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker529.Invoke(null, a);
			invoker529.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_RecyclingRandomScene_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker562 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker562.Invoke(null, a, b);
			invoker562.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_RecyclingRandomScene_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker575 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker575.Invoke(null, a, b);
			invoker575.Invoke(null);
		}
		
		/// <summary>
		/// Triple for the loader type; as elsewhere, the body refers only to UnityEngine.Object,
		/// never to the named type itself.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_SceneLoader_op_Implicit()
		{
			UnityEngine.Object a = null;
			bool r10 = a;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker590 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker590.Invoke(null, a);
			invoker590.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_SceneLoader_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker623 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker623.Invoke(null, a, b);
			invoker623.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_SceneLoader_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker636 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker636.Invoke(null, a, b);
			invoker636.Invoke(null);
		}
		
		/// <summary>
		/// Triple for the next named type; the result locals keep the r10 and r12 naming used in
		/// every stub.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_SlopeRandomHeightSceneController_op_Implicit()
		{
			UnityEngine.Object a = null;
			bool r10 = a;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker651 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker651.Invoke(null, a);
			invoker651.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_SlopeRandomHeightSceneController_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker684 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker684.Invoke(null, a, b);
			invoker684.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_SlopeRandomHeightSceneController_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker697 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker697.Invoke(null, a, b);
			invoker697.Invoke(null);
		}
		
		/// <summary>
		/// Truth-test stub; the operand is a null reference, not a destroyed object, but Unity's
		/// conversion gives false for both.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_SlowRoadRandomSceneController_op_Implicit()
		{
			UnityEngine.Object a = null;
			bool r10 = a;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker712 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker712.Invoke(null, a);
			invoker712.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_SlowRoadRandomSceneController_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker745 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker745.Invoke(null, a, b);
			invoker745.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_SlowRoadRandomSceneController_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker758 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker758.Invoke(null, a, b);
			invoker758.Invoke(null);
		}
		
		/// <summary>
		/// Stubs for a name that adds a Configuration segment. The bodies still use only
		/// UnityEngine.Object, so the namespace in the name changes nothing in the code.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_Configuration_SceneConfigManager_op_Implicit()
		{
			UnityEngine.Object a = null;
			bool r10 = a;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker773 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker773.Invoke(null, a);
			invoker773.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_Configuration_SceneConfigManager_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker806 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker806.Invoke(null, a, b);
			invoker806.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_Configuration_SceneConfigManager_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker819 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker819.Invoke(null, a, b);
			invoker819.Invoke(null);
		}
		
		/// <summary>
		/// Triples for names carrying a Custom segment; each keeps the implicit bool, ==, != order.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_CustomWorldManager_op_Implicit()
		{
			UnityEngine.Object a = null;
			bool r10 = a;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker834 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker834.Invoke(null, a);
			invoker834.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_CustomWorldManager_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker867 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker867.Invoke(null, a, b);
			invoker867.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_CustomWorldManager_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker880 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker880.Invoke(null, a, b);
			invoker880.Invoke(null);
		}
		
		/// <summary>
		/// Truth-test stub; the invoker type here is the same &lt;Object, bool&gt; instantiation as
		/// in the other truth-test stubs, built again as a new instance.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_CustomWorldObjectData_op_Implicit()
		{
			UnityEngine.Object a = null;
			bool r10 = a;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker895 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker895.Invoke(null, a);
			invoker895.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_CustomWorldObjectData_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker928 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker928.Invoke(null, a, b);
			invoker928.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_CustomWorldObjectData_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker941 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker941.Invoke(null, a, b);
			invoker941.Invoke(null);
		}
		
		/// <summary>
		/// Stubs for names carrying Custom and Editor segments; their bodies are identical to the
		/// scene stubs above.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_Editor_ClickRotationHandle_op_Implicit()
		{
			UnityEngine.Object a = null;
			bool r10 = a;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker956 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker956.Invoke(null, a);
			invoker956.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_Editor_ClickRotationHandle_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker989 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker989.Invoke(null, a, b);
			invoker989.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_Editor_ClickRotationHandle_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1002 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker1002.Invoke(null, a, b);
			invoker1002.Invoke(null);
		}
		
		/// <summary>
		/// Truth-test stub; the two Invoke calls together touch the single-operand form and the
		/// target-only form of one invoker.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_Editor_CustomWorldDataHandler_op_Implicit()
		{
			UnityEngine.Object a = null;
			bool r10 = a;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker1017 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker1017.Invoke(null, a);
			invoker1017.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_Editor_CustomWorldDataHandler_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1050 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker1050.Invoke(null, a, b);
			invoker1050.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub; with a and b both null, the invoker here is also given the null target
		/// followed by two null operands.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_Editor_CustomWorldDataHandler_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1063 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker1063.Invoke(null, a, b);
			invoker1063.Invoke(null);
		}
		
		/// <summary>
		/// Truth-test stub for the next Editor-named type; the same implicit operator is referenced
		/// again under a new method.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_Editor_DragPositionHandle_op_Implicit()
		{
			UnityEngine.Object a = null;
			bool r10 = a;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker1078 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker1078.Invoke(null, a);
			invoker1078.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_Editor_DragPositionHandle_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1111 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker1111.Invoke(null, a, b);
			invoker1111.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_Editor_DragPositionHandle_op_Inequality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a != b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1124 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker1124.Invoke(null, a, b);
			invoker1124.Invoke(null);
		}
		
		/// <summary>
		/// Truth-test stub for the last named type in the class, built like the others.
		/// </summary>
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_Editor_DragScaleHandle_op_Implicit()
		{
			UnityEngine.Object a = null;
			bool r10 = a;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker1139 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker1139.Invoke(null, a);
			invoker1139.Invoke(null);
		}
		
		[Preserve]
		public static void Braverex_Simulator_Scenes_Custom_Editor_DragScaleHandle_op_Equality()
		{
			UnityEngine.Object a = null;
			UnityEngine.Object b = null;
			bool r12 = a == b;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1172 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker1172.Invoke(null, a, b);
			// Target-only call on the final equality invoker. Like every stub, this method returns
			// nothing and leaves no state behind.
			invoker1172.Invoke(null);
		}
	}
}
