/*
 * Keeps the bool conversion, equality and inequality operators of indicator and input types
 * callable by reflection in ahead-of-time builds. Each operator is referenced in its own stub
 * method marked with PreserveAttribute. Every stub has the same shape: declare null operands,
 * apply the operator once so a compiled call site exists, then build a StaticFunctionInvoker
 * closed over the operator's parameter and return types and call two of its Invoke overloads. The
 * stubs share no state, need no call order, and discard every result. Most bodies use
 * UnityEngine.Object operands, so the compiler binds the operator declared on UnityEngine.Object
 * rather than one on the component type.
 */
using Unity.VisualScripting;

namespace Unity.VisualScripting.Generated.Aot
{
	public partial class AotStubs
	{
		/// <summary>
		/// PreserveAttribute tells Unity's managed code stripping to keep this method. Because the
		/// method is kept, the operator and the invoker instantiation its body references are kept
		/// too.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ArrowIndicator_op_Implicit()
		{
			// A null operand is enough, since the stub only needs the conversion to appear in
			// compiled code. For a null reference Unity's bool conversion yields false.
			UnityEngine.Object arg = null;
			// The cast binds to UnityEngine.Object's implicit bool operator. The local result is
			// never read again; the expression exists only to reference the operator.
			var result = (bool)arg;
			// The generic arguments mirror the operator signature, parameter types first and
			// return type last. Here that means one UnityEngine.Object parameter returning bool.
			// The constructor is given null in place of a method description.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			// The target is null because the operator is static. The second argument selects the
			// Invoke overload typed for one parameter, so that overload's code for these type
			// arguments is generated.
			invoker.Invoke(null, arg);
			// Passing only the target names a different Invoke overload, so its instantiation is
			// referenced as well.
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ArrowIndicator_op_Equality()
		{
			// Both operands are null. Traced through Unity's equality, two null references compare
			// equal, so result would be true.
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			// With both operands typed UnityEngine.Object, == binds to UnityEngine.Object's
			// equality operator rather than plain reference equality. That operator is the method
			// a graph reaches by reflection.
			var result = x == y;
			// Three generic arguments match the binary operator: two UnityEngine.Object parameters
			// and a bool return.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// After the null target, this call takes the overload typed for two parameters, x and
			// y.
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ArrowIndicator_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			// Inequality is its own operator method, separate from equality, so it needs its own
			// reference even though the operand types are the same. With two null operands, result
			// would be false.
			var result = x != y;
			// The closed invoker type is identical to the one in the equality stub. Each stub
			// still names it, so any single stub can be removed without affecting the others.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The ArrowObject stubs repeat the ArrowIndicator bodies exactly. Only the method name,
		/// which records the component type, differs.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ArrowObject_op_Implicit()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ArrowObject_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ArrowObject_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Method names follow the namespace, type and operator name joined by underscores, which
		/// keeps each name unique within the partial class.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ArrowPath_op_Implicit()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ArrowPath_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ArrowPath_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ArrowTip_op_Implicit()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ArrowTip_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ArrowTip_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		/// <summary>
		/// As with every Cogobyte type here, the body never mentions BrokenSelectionIndicatorPath.
		/// The type appears only in the method identifier, and the operator is reached through
		/// UnityEngine.Object.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_BrokenSelectionIndicatorPath_op_Implicit()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_BrokenSelectionIndicatorPath_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_BrokenSelectionIndicatorPath_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ConvexBrokenSelectionIndicatorPath_op_Implicit()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ConvexBrokenSelectionIndicatorPath_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ConvexBrokenSelectionIndicatorPath_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ConvexNormalSelectionIndicatorPath_op_Implicit()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ConvexNormalSelectionIndicatorPath_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_ConvexNormalSelectionIndicatorPath_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Each type gets exactly three stubs: bool conversion, equality and inequality. Preserving
		/// another type of this kind means adding three methods of this same form.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_GridIndicator_op_Implicit()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_GridIndicator_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_GridIndicator_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_MadeOfShapesSelectionIndicatorPath_op_Implicit()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_MadeOfShapesSelectionIndicatorPath_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_MadeOfShapesSelectionIndicatorPath_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_MeshGridIndicator_op_Implicit()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_MeshGridIndicator_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_MeshGridIndicator_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_NormalSelectionIndicatorPath_op_Implicit()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_NormalSelectionIndicatorPath_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_NormalSelectionIndicatorPath_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Worked example for any stub group: with x and y both null, == gives true, != gives
		/// false, and the bool conversion of either gives false. The stubs never use these values.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_SelectionIndicator_op_Implicit()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_SelectionIndicator_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_SelectionIndicator_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_SelectionIndicatorPath_op_Implicit()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_SelectionIndicatorPath_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void Cogobyte_ProceduralIndicators_SelectionIndicatorPath_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The Input System asset reaches the same UnityEngine.Object operators as the indicator
		/// components, so its three stub bodies are identical to theirs.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_InputSystem_InputActionAsset_op_Implicit()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_InputSystem_InputActionAsset_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_InputSystem_InputActionAsset_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		/// <summary>
		/// InputActionReference is the one type here whose stub operand is the component type
		/// itself. The cast to InputAction binds to a conversion reached through
		/// InputActionReference, not the bool one on UnityEngine.Object.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_InputSystem_InputActionReference_op_Implicit()
		{
			// The operand is typed InputActionReference. Typing it as UnityEngine.Object would
			// make the InputAction cast bind differently or fail to compile, so the exact type
			// matters.
			UnityEngine.InputSystem.InputActionReference arg = null;
			var result = (UnityEngine.InputSystem.InputAction)arg;
			// This invoker is closed over InputActionReference to InputAction, an instantiation no
			// other stub creates. It needs this reference of its own to be generated.
			var invoker = new StaticFunctionInvoker<UnityEngine.InputSystem.InputActionReference, UnityEngine.InputSystem.InputAction>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The _0 suffix keeps this name distinct from the InputAction conversion stub above, since
		/// both are op_Implicit stubs for the same type. This one covers the bool conversion on
		/// UnityEngine.Object.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_InputSystem_InputActionReference_op_Implicit_0()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_InputSystem_InputActionReference_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_InputSystem_InputActionReference_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The InputSettings stubs follow the three-operator pattern unchanged, with
		/// UnityEngine.Object operands.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_InputSystem_InputSettings_op_Implicit()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_InputSystem_InputSettings_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_InputSystem_InputSettings_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The PlayerInput stubs follow the same pattern. The graph compares or tests a PlayerInput
		/// reference through these UnityEngine.Object operators.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_InputSystem_PlayerInput_op_Implicit()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_InputSystem_PlayerInput_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_InputSystem_PlayerInput_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The PlayerInputManager stubs are the last group in the class and share the identical
		/// three-stub body.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_InputSystem_PlayerInputManager_op_Implicit()
		{
			UnityEngine.Object arg = null;
			var result = (bool)arg;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, arg);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_InputSystem_PlayerInputManager_op_Equality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x == y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_InputSystem_PlayerInputManager_op_Inequality()
		{
			UnityEngine.Object x = null;
			UnityEngine.Object y = null;
			var result = x != y;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, x, y);
			// The typed two-parameter overload is the last Invoke reference in the class. A new
			// operator stub would repeat this declare, apply and invoke sequence with matching
			// generic arguments.
			invoker.Invoke(null);
		}

	}
}
