/*
 * Keeps the comparison and truth-test operators that the simulator's UI components inherit from
 * UnityEngine.Object, and the visual-scripting invokers that call them, available in ahead-of-time
 * compiled builds. Every method in this part of the partial AotStubs class follows one pattern. It
 * declares null UnityEngine.Object operands and evaluates the operator once, discarding the
 * result. It then builds a StaticFunctionInvoker closed over that operator's parameter and return
 * types and calls two of its Invoke overloads. The methods share no state and need no call order;
 * what matters is the types and members their bodies name. Each component gets an implicit-bool,
 * an equality and an inequality stub, except the last, which has only the implicit conversion.
 */
namespace Unity.VisualScripting.Generated.Aot
{
	#pragma warning disable

	using Unity.VisualScripting;
	using UnityEngine.Scripting;
	using UnityEngine;
	using System;
	
	public partial class AotStubs
	{
		/// <summary>
		/// Inequality stub for the battery duration display. The Preserve attribute keeps this
		/// method from being removed by Unity's managed code stripping, and with it everything the
		/// body references. The operands are typed as UnityEngine.Object, so the != that binds is
		/// UnityEngine.Object's operator. The component's own type never appears in the body.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_BatteryDurationDisplayValue_op_Inequality()
		{
			// Null operands are enough because the statement below only has to name the operator.
			// It does not need a meaningful result.
			UnityEngine.Object __0 = null, __1 = null;
			
			// The discard keeps the != call as a real expression in the body. With two nulls,
			// Unity's operator treats both sides as null, so the result would be false.
			_ = __0 != __1;
			
			// The generic arguments mirror the operator's signature: two UnityEngine.Object
			// parameters and a System.Boolean result. Passing null still names this closed type's
			// constructor, so the type is instantiated.
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			// This call binds to the Invoke overload that takes a target plus two arguments,
			// matching the two-operand operator. A static invoker gets null as its target.
			invoker0.Invoke(null, __0, __1);
			
			// A call with the target alone binds to a separate overload, so the same closed
			// invoker's argument-free entry point is referenced too.
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Truth-test stub for the billboard. It covers the implicit UnityEngine.Object-to-bool
		/// conversion that is used when a component reference is tested directly in a condition.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_Billboard_op_Implicit()
		{
			// A single operand, since the conversion is unary.
			UnityEngine.Object __0 = null;
			
			// The explicit cast selects UnityEngine.Object's implicit bool operator. For a null
			// reference it yields false, as it does for a destroyed object.
			_ = (System.Boolean)__0;
			
			// Only one parameter type comes before the System.Boolean result. That makes this a
			// different closed invoker type from the one the comparison stubs use, so it needs its
			// own reference.
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			// Binds to the one-argument Invoke overload, matching the unary conversion.
			invoker0.Invoke(null, __0);
			
			// As in the comparison stubs, the target-only overload is named as well.
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the billboard. Because the operands are UnityEngine.Object, the ==
		/// that binds is Unity's overloaded comparison and not plain reference equality.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_Billboard_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			// Under this operator two null operands compare equal, so this would give true.
			_ = __0 == __1;
			
			// Same closed invoker type as the inequality stubs. Each stub still creates its own
			// instance, so none depends on another.
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the billboard, with the same shape as the battery display's.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_Billboard_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			// Binds to the != overload on UnityEngine.Object. Two nulls would give false here.
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// The button tooltip's three stubs repeat the billboard set. Only the method names differ,
		/// and those names are how each component's entry points are told apart.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_ButtonTooltip_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			// Same cast as the other truth tests; a null reference converts to false.
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the button tooltip. Its body is identical to the billboard's, with
		/// operands at the UnityEngine.Object level.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_ButtonTooltip_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the button tooltip, closing its set of three.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_ButtonTooltip_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Stubs for the UI scene-loader button start here and follow the same implicit, equality,
		/// inequality order.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_ButtonUISceneLoader_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			// One argument after the null target, matching
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>.
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the UI scene-loader button.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_ButtonUISceneLoader_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			// Two arguments after the null target, matching the two leading generic parameters.
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the UI scene-loader button.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_ButtonUISceneLoader_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// The scene-loader button gets its own set, separate from the UI scene-loader one, even
		/// though the bodies are the same.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_ButtonSceneLoader_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the scene-loader button.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_ButtonSceneLoader_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the scene-loader button.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_ButtonSceneLoader_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Camera motor stubs. Like the others, nothing here touches the component's members, only
		/// the operators it inherits.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_CameraMotorV3_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			// The bool conversion is the operator a visual-script condition node uses when it
			// tests an object reference.
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the camera motor.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_CameraMotorV3_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the camera motor.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_CameraMotorV3_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Stubs for the camera stream FPS display value.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_CameraStreamFPSDisplayValue_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the FPS display value.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_CameraStreamFPSDisplayValue_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the FPS display value.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_CameraStreamFPSDisplayValue_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Stubs for the custom world button.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_CustomWorldButton_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the custom world button.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_CustomWorldButton_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the custom world button.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_CustomWorldButton_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Stubs for the custom world selector modal controller.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_CustomWorldSelectorModalController_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the modal controller.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_CustomWorldSelectorModalController_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the modal controller.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_CustomWorldSelectorModalController_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Stubs for the display message manager.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_DisplayMessageManager_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the message manager.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_DisplayMessageManager_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the message manager.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_DisplayMessageManager_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Stubs for the robot selector menu.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_MenuRobotSelector_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the robot selector menu.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_MenuRobotSelector_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the robot selector menu.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_MenuRobotSelector_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Stubs for the menu UI.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_MenuUI_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the menu UI.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_MenuUI_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the menu UI.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_MenuUI_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Stubs for the message frequency display value.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_MessageFrequencyDisplayValue_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the message frequency display.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_MessageFrequencyDisplayValue_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the message frequency display.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_MessageFrequencyDisplayValue_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Stubs for the options UI.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_OptionsUI_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the options UI.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_OptionsUI_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the options UI.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_OptionsUI_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Stubs for the position cursor.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_PositionCursor_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the position cursor.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_PositionCursor_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the position cursor.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_PositionCursor_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Stubs for the tab button.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_TabButton_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the tab button.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_TabButton_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the tab button.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_TabButton_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Stubs for the tab group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_TabGroup_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the tab group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_TabGroup_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the tab group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_TabGroup_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Stubs for the tooltip itself, separate from the button tooltip and the tooltip updater.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_Tooltip_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the tooltip.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_Tooltip_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the tooltip.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_Tooltip_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Stubs for the tooltip updater.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_TooltipUpdater_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			invoker0.Invoke(null);
		}
	
		/// <summary>
		/// Equality stub for the tooltip updater.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_TooltipUpdater_op_Equality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 == __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Inequality stub for the tooltip updater.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_TooltipUpdater_op_Inequality()
		{
			UnityEngine.Object __0 = null, __1 = null;
			
			_ = __0 != __1;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0, __1);
			
			invoker0.Invoke(null);
		}
		
		/// <summary>
		/// Truth-test stub for the UI controller. It is the only method for this component in this
		/// part of the class.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Braverex_Simulator_UI_UIController_op_Implicit()
		{
			UnityEngine.Object __0 = null;
			
			// Null converts to false, as in every other truth-test stub.
			_ = (System.Boolean)__0;
			
			var invoker0 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
			invoker0.Invoke(null, __0);
			
			// The target-only overload is referenced here too, so the unary invoker's pattern ends
			// the same way as the others.
			invoker0.Invoke(null);
		}
	
	}
}
