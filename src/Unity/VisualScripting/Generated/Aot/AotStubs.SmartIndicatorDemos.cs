/*
 * Each public static method here references one of UnityEngine.Object's operators (the implicit
 * bool conversion, == or !=) and builds the matching Visual Scripting StaticFunctionInvoker closed
 * generic type, then calls Invoke on it in two forms. The methods share no state, and nothing in
 * this file calls them. They come in groups of three, one group per demo name in the method
 * identifiers: truth test, equality, inequality. Every group has identical bodies because the
 * operands are declared as UnityEngine.Object, so the base-class operators are the ones
 * referenced, whatever demo type the name mentions.
 */
using UnityEngine;
using System;
using Unity.VisualScripting;
using Unity.VisualScripting.Dependencies.NCalc;
using Unity.VisualScripting.FullSerializer;
using Unity.VisualScripting.FullSerializer.Internal;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
  public partial class AotStubs
  {
    /// <summary>
    /// Keeps a reference to UnityEngine.Object's implicit bool operator. PreserveAttribute is what
    /// holds this method in the build. The method is public and static and has no caller here, so
    /// without the attribute a stripping linker could drop it, and with it the operator and invoker
    /// references that its body exists to carry.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_MultipleMaterialsDemo_op_Implicit()
    {
      // default for a reference type is null, so the operand is null. The value never matters,
      // because only the compiled reference to the operator is needed.
      UnityEngine.Object value = default;
      // A bare cast is not a valid C# statement, so the result goes to a discard, which puts the
      // call to the implicit bool operator in the method body. With this null operand, Unity's
      // conversion gives false, as it does for a destroyed object.
      _ = (bool) value;
      // Naming StaticFunctionInvoker<UnityEngine.Object, bool> in a constructor call puts this
      // exact closed generic type into compiled code: one UnityEngine.Object argument in and a
      // bool out, the shape of the conversion operator.
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      // The target is null because the operator is static and needs no instance. The operand is
      // passed as well, so the call form that carries an argument is referenced.
      stub0.Invoke(null, value);
      // This call passes only the target. With the line above, both call forms on the same invoker
      // stay referenced.
      stub0.Invoke(null);
    }

    /// <summary>
    /// Same pattern for ==, referencing Unity's two-operand equality on UnityEngine.Object and an
    /// invoker with two object parameters and a bool result.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_MultipleMaterialsDemo_op_Equality()
    {
      // Both operands are null by default. With two null references Unity's == returns true, so
      // the discarded result below is true.
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      // This compiles to a call to UnityEngine.Object's == overload rather than plain reference
      // equality. Operators are static and are chosen by the declared operand types, not by any
      // demo subclass.
      _ = (x == y);

      // StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> matches the operator's
      // signature exactly. A different argument type or order would name a different instantiation
      // and leave this one unreferenced.
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      // The null target plus both operands reference the two-argument call form.
      stub0.Invoke(null, x, y);
      // Only the target is passed. Together with the line above, both call forms stay referenced.
      stub0.Invoke(null);
    }

    /// <summary>
    /// Counterpart of the equality stub for !=. It uses the same invoker type, since this operator
    /// also takes two UnityEngine.Object parameters and returns bool.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_MultipleMaterialsDemo_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      // With both operands null, Unity's != returns false, the negation of the == result traced
      // above.
      _ = (x != y);

      // The same closed type as in the equality stub. Each stub constructs its own invoker instead
      // of sharing one, which is why the methods hold no state.
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// Truth-test stub for the OutlineDemo name. Its body matches the first one line for line, null
    /// operand included.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_OutlineDemo_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// Equality stub for OutlineDemo. The declared UnityEngine.Object operands mean the base
    /// operator, not one on OutlineDemo, is what gets referenced.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_OutlineDemo_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// Inequality stub for OutlineDemo, closing its three-method group. Two null operands give
    /// false.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_OutlineDemo_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// PathDemo group opens with the truth test. The invoker again has one UnityEngine.Object
    /// argument and a bool result.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_PathDemo_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// PathDemo equality. Two null operands compare equal, so the discarded result is true.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_PathDemo_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// PathDemo inequality, referencing != with the same three-type invoker its equality stub
    /// builds.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_PathDemo_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// Truth test for PathPercentageDemo. What it keeps comes only from the references in its body,
    /// not from its identifier.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_PathPercentageDemo_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// PathPercentageDemo equality. The Invoke call with x and y supplies a null target because the
    /// operator needs no instance.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_PathPercentageDemo_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// PathPercentageDemo inequality, identical to the other != stubs apart from its name.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_PathPercentageDemo_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// PointDemo truth test. The cast on a null UnityEngine.Object yields false.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_PointDemo_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// PointDemo equality, with the two-operand invoker and the == reference found in every
    /// equality stub.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_PointDemo_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// PointDemo inequality. Null against null gives false.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_PointDemo_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// PointListDemo truth test, built from a one-argument invoker over UnityEngine.Object.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_PointListDemo_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// PointListDemo equality. The comparison's result is discarded because only the compiled
    /// reference is wanted.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_PointListDemo_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// PointListDemo inequality, ending that group.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_PointListDemo_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// PrefabsDemo truth test. The operand is declared as UnityEngine.Object, not a demo type, so
    /// the same conversion operator is kept as in the other groups.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_PrefabsDemo_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// PrefabsDemo equality, reusing the three-type invoker shape of the other equality stubs.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_PrefabsDemo_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// PrefabsDemo inequality. Its x != y with both locals null evaluates to false.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_PrefabsDemo_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// RollBallDemo truth test. The first Invoke passes value, which is null, next to the null
    /// target.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_RollBallDemo_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// RollBallDemo equality, with the usual body of two null operands.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_RollBallDemo_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// RollBallDemo inequality, the last of its three operator references.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_RollBallDemo_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// RotateHandle truth test. The name lacks the Demo suffix, but the body is the same as every
    /// other truth-test stub.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_RotateHandle_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// RotateHandle equality. Both invoker calls carry a null target, since the static operator has
    /// no instance.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_RotateHandle_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// RotateHandle inequality, referencing != on two UnityEngine.Object operands.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_RotateHandle_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// ShapeDemo truth test. With the null operand the conversion gives false.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_ShapeDemo_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// ShapeDemo equality. The == resolves to Unity's overload, not reference equality, because of
    /// the declared operand type.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_ShapeDemo_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// ShapeDemo inequality, the negated form, using the same invoker type as its equality stub.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_ShapeDemo_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// ShowCaseDemo truth test. The target-only Invoke follows the call with the operand, both on
    /// one invoker.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_ShowCaseDemo_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// ShowCaseDemo equality. x and y are separate locals, so the call passes two arguments, both
    /// null.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_ShowCaseDemo_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// ShowCaseDemo inequality. Its discarded result is false for the two null operands.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_ShowCaseDemo_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// SliderHandle truth test, another name without the Demo suffix whose body matches the rest.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_SliderHandle_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// SliderHandle equality, comparing two UnityEngine.Object locals with ==.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_SliderHandle_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// SliderHandle inequality, with the matching two-argument invoker.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_SliderHandle_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// Truth test for the Switch name. As elsewhere, the cast result is discarded and only the
    /// operator reference matters.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_Switch_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// Switch equality. Both operands are null, so the discarded comparison is true.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_Switch_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// Switch inequality, third of its group.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_Switch_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// TerrainDemo truth test, using a one-argument invoker.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_TerrainDemo_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// TerrainDemo equality. The invoker is constructed with null and then invoked twice, with and
    /// without operands.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_TerrainDemo_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// TerrainDemo inequality, matching the other != bodies line for line.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_TerrainDemo_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// TipDemo truth test. The null operand converts to false.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_TipDemo_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// TipDemo equality, where two default operands compare equal.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_TipDemo_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// TipDemo inequality, referencing != through the shared three-type invoker shape.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_TipDemo_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// TwoPointDemo truth test, the same cast-then-invoke sequence as the first stub.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_TwoPointDemo_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// TwoPointDemo equality, the x == y reference with its two-argument invoker.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_TwoPointDemo_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// TwoPointDemo inequality. The discarded x != y is false for two nulls.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_TwoPointDemo_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// UpDirectionDemo truth test, with the usual one-argument invoker.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_UpDirectionDemo_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// UpDirectionDemo equality, with the same operand types and invoker as the others.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_UpDirectionDemo_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// UpDirectionDemo inequality, closing the SmartProceduralIndicators groups.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_SmartProceduralIndicators_UpDirectionDemo_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// The last group carries the ProceduralIndicators prefix instead of SmartProceduralIndicators.
    /// Its bodies are still identical, because they reference only UnityEngine.Object.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_ProceduralIndicators_CurvePathDemo_op_Implicit()
    {
      UnityEngine.Object value = default;
      _ = (bool) value;
      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, bool>(null);
      stub0.Invoke(null, value);
      stub0.Invoke(null);
    }

    /// <summary>
    /// CurvePathDemo equality. Both operands are null, so == yields true.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_ProceduralIndicators_CurvePathDemo_op_Equality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x == y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }

    /// <summary>
    /// CurvePathDemo inequality, the final stub, with the same two-argument invoker and two Invoke
    /// call forms as every other != stub.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute]
    public static void Cogobyte_Demo_ProceduralIndicators_CurvePathDemo_op_Inequality()
    {
      UnityEngine.Object x = default;
      UnityEngine.Object y = default;
      _ = (x != y);

      var stub0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
      stub0.Invoke(null, x, y);
      stub0.Invoke(null);
    }
  }
}
