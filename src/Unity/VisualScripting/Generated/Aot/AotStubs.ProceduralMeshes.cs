/*
 * Keeps UnityEngine.Object's equality, inequality and bool-conversion operators, and the
 * StaticFunctionInvoker types that wrap them, in ahead-of-time builds for each mesh, path and demo
 * type named by the methods. Every stub follows one pattern. It applies the operator directly to
 * null UnityEngine.Object locals, builds an invoker whose generic arguments match that operator's
 * signature, and then calls both Invoke forms. The [Preserve] attribute keeps each stub from being
 * removed by managed code stripping. The references inside the stub keep the operator and the
 * closed generic invoker type in compiled code. The stubs share no state and need no call order.
 */
using System;

using Unity.VisualScripting.FullSerializer;

namespace Unity.VisualScripting.Generated.Aot
{
	using UnityEngine.Scripting;

	public partial class AotStubs
	{
		/// <summary>
		/// Inequality stub for FlatShadeExtrude. Both operands are typed as UnityEngine.Object, so
		/// the operator referenced is UnityEngine.Object's own !=, not one declared on a derived
		/// type.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_FlatShadeExtrude_op_Inequality()
		{
			// Both locals start as null, so the stub needs no scene object or asset to exist.
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			// With two nulls, Unity's != yields false. Storing the result in a local makes the
			// operator call part of the compiled body.
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			// The generic arguments follow the operator's shape: two UnityEngine.Object parameters
			// and a bool result. That shape gives the two-parameter invoker type.
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			// The target is null because the operator is static. The two operands are passed
			// individually, one per generic parameter.
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			// Passing only the target reaches the other Invoke form, so both calls on this closed
			// invoker type are referenced.
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for MeshObject. Casting a UnityEngine.Object to bool uses Unity's
		/// implicit conversion, which reports whether the reference points to a live object.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_MeshObject_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			// A null operand converts to false; a destroyed object would also convert to false.
			var bugFixVar2 = (bool)bugFixVar0;
			// The invoker has one parameter type and a bool result, matching the conversion's
			// single operand.
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for MeshObject. Under UnityEngine.Object's ==, null compared with null
		/// yields true, so this body's comparison evaluates to true.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_MeshObject_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			// The invoker type here is the same closed generic as in the inequality stubs, because
			// == and != share one signature.
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for MeshObject, built like the FlatShadeExtrude one: two null operands,
		/// a two-parameter invoker, then both Invoke calls.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_MeshObject_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for MeshesList. Removing [Preserve] would leave the method open to
		/// stripping, since nothing shown calls it.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_MeshesList_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			// The (bool) cast on null evaluates to false, as in every conversion stub.
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for MeshesList. The pair of nulls compares equal, giving true.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_MeshesList_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for MeshesList. The two-argument call and the target-only call follow
		/// the same order as in every stub, though the order does not affect what is kept.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_MeshesList_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for SolidMesh. The cast on the null local references the conversion
		/// operator, and the invoker references the matching one-parameter generic type.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_SolidMesh_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for SolidMesh, with both operands null and a bool result.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_SolidMesh_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for SolidMesh; two nulls yield false.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_SolidMesh_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for SphereMesh. Changing the operand type away from
		/// UnityEngine.Object would reference a different conversion and a different invoker
		/// instantiation.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_SphereMesh_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for SphereMesh. The invoker's generic argument order, UnityEngine.Object,
		/// UnityEngine.Object, bool, lists the parameter types first and the result type last.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_SphereMesh_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for SphereMesh.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_SphereMesh_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for WingedArrowMesh; null converts to false.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_WingedArrowMesh_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for WingedArrowMesh. Both operands share the declared type
		/// UnityEngine.Object, so one closed invoker type covers every pairing.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_WingedArrowMesh_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for WingedArrowMesh, built on the same two-parameter invoker as the
		/// equality stub above it.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_WingedArrowMesh_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for BezierPathArray. The path-array stubs reuse the mesh stubs'
		/// shape unchanged.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_BezierPathArray_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for BezierPathArray; null equals null under Unity's operator.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_BezierPathArray_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for BezierPathArray.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_BezierPathArray_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for CircularPathArray.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_CircularPathArray_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for CircularPathArray, producing true for its two null operands.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_CircularPathArray_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for CircularPathArray, producing false for its two null operands.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_CircularPathArray_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for CustomPathArray. The target-only Invoke call supplies no
		/// operand, unlike the call before it.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_CustomPathArray_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for CustomPathArray.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_CustomPathArray_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for CustomPathArray.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_CustomPathArray_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for PathArray.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_PathArray_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for PathArray. Because every stub types its operands as
		/// UnityEngine.Object, each group of three references the same operators and invoker types
		/// as every other group.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_PathArray_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for PathArray.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_PathArray_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for ProceduralMesh.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_ProceduralMesh_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for ProceduralMesh.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_ProceduralMesh_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for ProceduralMesh, the last of the library types before the demo
		/// component stubs.
		/// </summary>
		[Preserve]
		public static void Cogobyte_ProceduralLibrary_ProceduralMesh_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for BezierPathDemo. The demo component stubs use the same
		/// three-stub pattern as the library types.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_BezierPathDemo_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for BezierPathDemo; two nulls compare equal.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_BezierPathDemo_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for BezierPathDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_BezierPathDemo_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for BodiesDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_BodiesDemo_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for BodiesDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_BodiesDemo_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for BodiesDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_BodiesDemo_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for BodyTwistAndScaleDemo; the null local converts to false.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_BodyTwistAndScaleDemo_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for BodyTwistAndScaleDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_BodyTwistAndScaleDemo_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for BodyTwistAndScaleDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_BodyTwistAndScaleDemo_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for CircularPathDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_CircularPathDemo_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for CircularPathDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_CircularPathDemo_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for CircularPathDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_CircularPathDemo_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for ColorDisplacementDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_ColorDisplacementDemo_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for ColorDisplacementDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_ColorDisplacementDemo_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for ColorDisplacementDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_ColorDisplacementDemo_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for ColoringDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_ColoringDemo_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for ColoringDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_ColoringDemo_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for ColoringDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_ColoringDemo_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for DashDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_DashDemo_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for DashDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_DashDemo_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for DashDemo.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_DashDemo_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Bool-conversion stub for DragHandle. Like every conversion stub, it references the
		/// one-parameter invoker with a bool result.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_DragHandle_op_Implicit()
		{
			UnityEngine.Object bugFixVar0 = null;
			var bugFixVar2 = (bool)bugFixVar0;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0);
			n1.Invoke(null);
		}


		/// <summary>
		/// Equality stub for DragHandle; null == null yields true.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_DragHandle_op_Equality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 == bugFixVar1;
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for DragHandle, the last stub in this class. Adding another type means
		/// adding its own three stubs in this same shape.
		/// </summary>
		[Preserve]
		public static void Cogobyte_Demo_SmartProceduralIndicators_DragHandle_op_Inequality()
		{
			UnityEngine.Object bugFixVar0 = null;
			UnityEngine.Object bugFixVar1 = null;
			var bugFixVar2 = bugFixVar0 != bugFixVar1;
			// The invoker is the two-parameter form shared with every equality and inequality stub
			// above.
			var n1 = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);
			n1.Invoke(null, bugFixVar0, bugFixVar1);
			n1.Invoke(null);
		}
	}
}
