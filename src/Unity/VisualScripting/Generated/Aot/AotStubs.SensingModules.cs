using System;
using Unity.VisualScripting;
using Unity.VisualScripting.FullSerializer;
using UnityEngine;
using UnityEngine.Scripting;
using Object = UnityEngine.Object;


namespace Unity.VisualScripting.Generated.Aot
{
#pragma warning disable CS0219
#pragma warning disable CS0168
    public partial class AotStubs
    {
        /// <summary>
        /// The [Preserve] attribute from UnityEngine.Scripting keeps this method, and so everything
        /// its body references, through code stripping. Despite the module in its name, the body
        /// only touches UnityEngine.Object's != operator, so renaming the method changes nothing it
        /// holds on to.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_SensingModule_op_Inequality()
        {
            // default(Object) is null, so both operands are null, and under Unity's Object
            // comparison null != null gives false.
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            var a1 = arg0 != arg1;
            // The three type arguments mirror the operator: two Object operands and a bool result.
            // The invoker is built with null in place of a target method, so the object serves as
            // a reference to this generic instantiation.
            var scg = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg).Invoke(null);
        }
        /// <summary>
        /// Covers the Object-to-bool conversion, which takes one operand, so its invoker has one
        /// input type where the comparison methods have two.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_AAccelModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // The cast goes through Unity's bool operator on Object; for this null local it yields
            // false, the same answer a destroyed object gives.
            var a3 = (bool)arg1;
            // Two type arguments, Object in and bool out, match the one-operand conversion, unlike
            // the three used for == and !=.
            var scg2 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg2).Invoke(null, (Object)arg1);
            ((InvokerBase)scg2).Invoke(null);
        }
        /// <summary>
        /// Same pattern as the inequality method above, with == in place of !=.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_AAccelModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // Both locals are null and Unity's == treats two nulls as equal, so this evaluates to
            // true.
            var a5 = arg0 == arg1;
            var scg4 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg4).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg4).Invoke(null);
        }
        /// <summary>
        /// Each operator sits in its own preserved method, so removing this one does not change
        /// what the neighbouring methods keep.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_AAccelModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // Two null operands again, so != yields false.
            var a7 = arg0 != arg1;
            var scg6 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg6).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg6).Invoke(null);
        }
        /// <summary>
        /// Conversion entry named for AccelModule; as with AAccelModule, the body references only
        /// Object's bool operator.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_AccelModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // Null cast to bool gives false.
            var a9 = (bool)arg1;
            var scg8 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg8).Invoke(null, (Object)arg1);
            ((InvokerBase)scg8).Invoke(null);
        }
        /// <summary>
        /// Equality entry for AccelModule, built from the same two null locals and a three-argument
        /// invoker.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_AccelModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // null == null is true here.
            var a11 = arg0 == arg1;
            var scg10 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg10).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg10).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for AccelModule; body identical to the other != methods.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_AccelModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // Result false for two nulls, never read.
            var a13 = arg0 != arg1;
            var scg12 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg12).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg12).Invoke(null);
        }
        /// <summary>
        /// Conversion entry named for ABatteryModule; its body matches every other conversion
        /// method line for line.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ABatteryModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // With arg1 null the cast yields false.
            var a15 = (bool)arg1;
            var scg14 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg14).Invoke(null, (Object)arg1);
            ((InvokerBase)scg14).Invoke(null);
        }
        /// <summary>
        /// Equality entry for ABatteryModule, referencing Object's == through an expression and an
        /// invoker.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ABatteryModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // Evaluates to true for the two null operands.
            var a17 = arg0 == arg1;
            var scg16 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg16).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg16).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for ABatteryModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ABatteryModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // false for two nulls.
            var a19 = arg0 != arg1;
            var scg18 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg18).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg18).Invoke(null);
        }
        /// <summary>
        /// Conversion entry for BatteryModule; the one-input invoker below matches the operator's
        /// single operand.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_BatteryModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // Yields false because arg1 is null.
            var a21 = (bool)arg1;
            var scg20 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg20).Invoke(null, (Object)arg1);
            ((InvokerBase)scg20).Invoke(null);
        }
        /// <summary>
        /// Equality entry for BatteryModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_BatteryModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // true, since both sides are null.
            var a23 = arg0 == arg1;
            var scg22 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg22).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg22).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for BatteryModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_BatteryModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // false for the null pair.
            var a25 = arg0 != arg1;
            var scg24 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg24).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg24).Invoke(null);
        }
        /// <summary>
        /// Conversion entry for ABrightnessModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ABrightnessModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // Null converts to false.
            var a27 = (bool)arg1;
            // Invoke is called twice on this invoker: the first call passes one argument matching
            // its single input, the second passes none, so two different Invoke overloads on
            // InvokerBase are referenced.
            var scg26 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg26).Invoke(null, (Object)arg1);
            ((InvokerBase)scg26).Invoke(null);
        }
        /// <summary>
        /// Equality entry for ABrightnessModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ABrightnessModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // true for two nulls.
            var a29 = arg0 == arg1;
            var scg28 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg28).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg28).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for ABrightnessModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ABrightnessModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // false for two nulls.
            var a31 = arg0 != arg1;
            // As with the conversion invokers, one Invoke call passes both operands and one passes
            // none; the casts to InvokerBase select the base-class overloads.
            var scg30 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg30).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg30).Invoke(null);
        }
        /// <summary>
        /// Conversion entry for BrightnessModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_BrightnessModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // false for a null operand.
            var a33 = (bool)arg1;
            var scg32 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg32).Invoke(null, (Object)arg1);
            ((InvokerBase)scg32).Invoke(null);
        }
        /// <summary>
        /// Equality entry for BrightnessModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_BrightnessModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // true, both null.
            var a35 = arg0 == arg1;
            var scg34 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg34).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg34).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for BrightnessModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_BrightnessModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // false, both null.
            var a37 = arg0 != arg1;
            var scg36 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg36).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg36).Invoke(null);
        }
        /// <summary>
        /// Conversion entry for AOrientationModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_AOrientationModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // Null gives false.
            var a39 = (bool)arg1;
            var scg38 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg38).Invoke(null, (Object)arg1);
            ((InvokerBase)scg38).Invoke(null);
        }
        /// <summary>
        /// Equality entry for AOrientationModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_AOrientationModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // true for two nulls.
            var a41 = arg0 == arg1;
            var scg40 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg40).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg40).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for AOrientationModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_AOrientationModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // false for two nulls.
            var a43 = arg0 != arg1;
            var scg42 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg42).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg42).Invoke(null);
        }
        /// <summary>
        /// Conversion entry for OrientationModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_OrientationModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // Null gives false.
            var a45 = (bool)arg1;
            var scg44 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg44).Invoke(null, (Object)arg1);
            ((InvokerBase)scg44).Invoke(null);
        }
        /// <summary>
        /// Equality entry for OrientationModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_OrientationModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // true for the null pair.
            var a47 = arg0 == arg1;
            var scg46 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg46).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg46).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for OrientationModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_OrientationModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // false for the null pair.
            var a49 = arg0 != arg1;
            var scg48 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg48).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg48).Invoke(null);
        }
        /// <summary>
        /// Conversion entry for EmotionSoundModule; the body, like the others, never refers to the
        /// module type itself.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_EmotionSoundModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // Null gives false.
            var a51 = (bool)arg1;
            var scg50 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg50).Invoke(null, (Object)arg1);
            ((InvokerBase)scg50).Invoke(null);
        }
        /// <summary>
        /// Equality entry for EmotionSoundModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_EmotionSoundModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // true for two nulls.
            var a53 = arg0 == arg1;
            var scg52 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg52).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg52).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for EmotionSoundModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_EmotionSoundModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // false for two nulls.
            var a55 = arg0 != arg1;
            var scg54 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg54).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg54).Invoke(null);
        }
        /// <summary>
        /// Conversion entry for ANoteGeneratorModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ANoteGeneratorModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // false for a null operand.
            var a57 = (bool)arg1;
            var scg56 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg56).Invoke(null, (Object)arg1);
            ((InvokerBase)scg56).Invoke(null);
        }
        /// <summary>
        /// Equality entry for ANoteGeneratorModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ANoteGeneratorModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // true, both null.
            var a59 = arg0 == arg1;
            var scg58 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg58).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg58).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for ANoteGeneratorModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ANoteGeneratorModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // false, both null.
            var a61 = arg0 != arg1;
            var scg60 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg60).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg60).Invoke(null);
        }
        /// <summary>
        /// Conversion entry for NoteGeneratorModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_NoteGeneratorModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // Null gives false.
            var a63 = (bool)arg1;
            var scg62 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg62).Invoke(null, (Object)arg1);
            ((InvokerBase)scg62).Invoke(null);
        }
        /// <summary>
        /// Equality entry for NoteGeneratorModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_NoteGeneratorModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // true for two nulls.
            var a65 = arg0 == arg1;
            var scg64 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg64).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg64).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for NoteGeneratorModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_NoteGeneratorModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // false for two nulls.
            var a67 = arg0 != arg1;
            var scg66 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg66).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg66).Invoke(null);
        }
        /// <summary>
        /// Conversion entry for ASpeechProductionModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ASpeechProductionModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // false for a null operand.
            var a69 = (bool)arg1;
            var scg68 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg68).Invoke(null, (Object)arg1);
            ((InvokerBase)scg68).Invoke(null);
        }
        /// <summary>
        /// Equality entry for ASpeechProductionModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ASpeechProductionModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // true for the null pair.
            var a71 = arg0 == arg1;
            var scg70 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg70).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg70).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for ASpeechProductionModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ASpeechProductionModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // false for the null pair.
            var a73 = arg0 != arg1;
            var scg72 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg72).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg72).Invoke(null);
        }
        /// <summary>
        /// Conversion entry for SpeechProductionModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_SpeechProductionModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // Null gives false.
            var a75 = (bool)arg1;
            var scg74 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg74).Invoke(null, (Object)arg1);
            ((InvokerBase)scg74).Invoke(null);
        }
        /// <summary>
        /// Equality entry for SpeechProductionModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_SpeechProductionModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // true, both null.
            var a77 = arg0 == arg1;
            var scg76 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg76).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg76).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for SpeechProductionModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_SpeechProductionModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // false, both null.
            var a79 = arg0 != arg1;
            var scg78 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg78).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg78).Invoke(null);
        }
        /// <summary>
        /// Conversion entry for ATouchModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ATouchModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // false for a null operand.
            var a81 = (bool)arg1;
            var scg80 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg80).Invoke(null, (Object)arg1);
            ((InvokerBase)scg80).Invoke(null);
        }
        /// <summary>
        /// Equality entry for ATouchModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ATouchModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // true for two nulls.
            var a83 = arg0 == arg1;
            var scg82 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg82).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg82).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for ATouchModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ATouchModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // false for two nulls.
            var a85 = arg0 != arg1;
            var scg84 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg84).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg84).Invoke(null);
        }
        /// <summary>
        /// Conversion entry for TouchModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_TouchModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // Null gives false.
            var a87 = (bool)arg1;
            var scg86 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg86).Invoke(null, (Object)arg1);
            ((InvokerBase)scg86).Invoke(null);
        }
        /// <summary>
        /// Equality entry for TouchModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_TouchModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // true for the null pair.
            var a89 = arg0 == arg1;
            var scg88 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg88).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg88).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for TouchModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_TouchModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // false for the null pair.
            var a91 = arg0 != arg1;
            var scg90 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg90).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg90).Invoke(null);
        }
        /// <summary>
        /// Conversion entry for VisionModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_VisionModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // false for a null operand.
            var a93 = (bool)arg1;
            var scg92 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg92).Invoke(null, (Object)arg1);
            ((InvokerBase)scg92).Invoke(null);
        }
        /// <summary>
        /// Equality entry for VisionModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_VisionModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // true, both null.
            var a95 = arg0 == arg1;
            var scg94 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg94).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg94).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for VisionModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_VisionModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // false, both null.
            var a97 = arg0 != arg1;
            var scg96 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg96).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg96).Invoke(null);
        }
        /// <summary>
        /// Conversion entry for ABlobTrackingModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ABlobTrackingModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // Null gives false.
            var a99 = (bool)arg1;
            var scg98 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg98).Invoke(null, (Object)arg1);
            ((InvokerBase)scg98).Invoke(null);
        }
        /// <summary>
        /// Equality entry for ABlobTrackingModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ABlobTrackingModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // true for two nulls.
            var a101 = arg0 == arg1;
            var scg100 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg100).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg100).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for ABlobTrackingModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ABlobTrackingModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // false for two nulls.
            var a103 = arg0 != arg1;
            var scg102 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg102).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg102).Invoke(null);
        }
        /// <summary>
        /// Conversion entry for BlobTrackingModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_BlobTrackingModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // false for a null operand.
            var a105 = (bool)arg1;
            var scg104 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg104).Invoke(null, (Object)arg1);
            ((InvokerBase)scg104).Invoke(null);
        }
        /// <summary>
        /// Equality entry for BlobTrackingModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_BlobTrackingModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // true for the null pair.
            var a107 = arg0 == arg1;
            var scg106 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg106).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg106).Invoke(null);
        }
        /// <summary>
        /// Inequality entry for BlobTrackingModule.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_BlobTrackingModule_op_Inequality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // false for the null pair.
            var a109 = arg0 != arg1;
            var scg108 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg108).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg108).Invoke(null);
        }
        /// <summary>
        /// Conversion entry for ACameraStreamModule; same one-operand shape and Object-in, bool-out
        /// invoker as every conversion method above.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ACameraStreamModule_op_Implicit()
        {
            Object arg1 = default(Object);
            // Null gives false.
            var a111 = (bool)arg1;
            // Only the invoker's generic instantiation and its Invoke overloads matter here; the
            // object is never stored or returned.
            var scg110 = new StaticFunctionInvoker<Object, bool>(null);
            ((InvokerBase)scg110).Invoke(null, (Object)arg1);
            ((InvokerBase)scg110).Invoke(null);
        }
        /// <summary>
        /// Equality entry for ACameraStreamModule, the last member of the class.
        /// </summary>
        [Preserve]
        public static void Braverex_Modules_ACameraStreamModule_op_Equality()
        {
            Object arg0 = default(Object);
            Object arg1 = default(Object);
            // true, since both locals are null.
            var a113 = arg0 == arg1;
            // Three type arguments again, two Object operands and a bool result, followed by the
            // same two Invoke calls as every comparison method.
            var scg112 = new StaticFunctionInvoker<Object, Object, bool>(null);
            ((InvokerBase)scg112).Invoke(null, (Object)arg0, (Object)arg1);
            ((InvokerBase)scg112).Invoke(null);
        }
    }
#pragma warning restore CS0168
#pragma warning restore CS0219
}
