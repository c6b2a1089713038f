/*
 * Each static method here spells out, in plain code, one operator use on a Unity engine object
 * type and the matching StaticFunctionInvoker call. An ahead-of-time build then compiles these
 * code paths and keeps them. The methods come in three shapes: a truth test through the implicit
 * bool conversion, an equality test and an inequality test, each pairing a derived type with
 * UnityEngine.Object. They share no state and need no call order. Every local starts at its
 * default, and every result is discarded. The Preserve mark on each method stops Unity's managed
 * code stripping from removing it, and so keeps everything its body refers to.
 */
namespace Unity.VisualScripting.Generated.Aot
{
    using System;
    using System.Linq.Expressions;
    using Unity.VisualScripting.FullSerializer;
    using UnityEngine;
    using UnityEngine.Scripting;
    
    public partial class AotStubs
    {
        /// <summary>
        /// Preserve keeps this method through managed code stripping even when nothing calls it,
        /// and its body carries the references that must survive into the build.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SpriteAsset_op_Inequality()
        {
            // Default leaves this reference null; the stub needs only the static type for
            // compilation, so no sprite asset is ever loaded or created here.
            TMPro.TMP_SpriteAsset arg0=default;
            // The right operand is typed as UnityEngine.Object to match the parameter types of the
            // engine object's own comparison operator.
            UnityEngine.Object arg1=default;
            
            // The invoker below is closed over UnityEngine.Object on both sides, which matches the
            // overload this != binds to; the discard keeps the call in the compiled body without
            // storing the result.
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The sprite asset is passed where a UnityEngine.Object is expected, an upcast, so one
            // closed generic invoker type serves every derived type in this class.
            invoker1.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker1.Invoke(null);
        }
        
        /// <summary>
        /// The implicit-conversion stubs take one operand only, because the truth test is a unary
        /// operator from an engine object to bool.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_StyleSheet_op_Implicit()
        {
            // A null style sheet is enough here, since nothing depends on the value the cast
            // yields.
            TMPro.TMP_StyleSheet arg0=default;
            
            // This cast goes through UnityEngine.Object's implicit bool operator, which gives
            // false both for a null reference and for an object the engine has already destroyed.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker4 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The invoker's type arguments are one object parameter and a bool result, mirroring
            // the shape of the conversion operator rather than of a binary comparison.
            invoker4.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker4.Invoke(null);
        }
        
        /// <summary>
        /// Equality stubs pair the derived type on the left with the base engine type on the right,
        /// the same order the visual script sees at its inputs.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_StyleSheet_op_Equality()
        {
            // The left operand keeps the concrete style sheet type so that this type's own route
            // to the operator is what gets compiled.
            TMPro.TMP_StyleSheet arg0=default;
            UnityEngine.Object arg1=default;
            
            // == on engine objects is the overloaded form, so a destroyed object and null compare
            // equal here, unlike a plain reference check.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker7 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Both arguments are boxed into the invoker's object-typed call; with two nulls the
            // stub still names the full three-type generic instantiation.
            invoker7.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker7.Invoke(null);
        }
        
        /// <summary>
        /// Inequality is kept apart from equality, because each operator is its own static method
        /// and stripping could remove one while keeping the other.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_StyleSheet_op_Inequality()
        {
            TMPro.TMP_StyleSheet arg0=default;
            UnityEngine.Object arg1=default;
            
            // The result is the negation of the overloaded equality, so the same destroyed-object
            // rule applies in reverse.
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker10 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // This call shares its closed generic type with the equality stub above; repeating it
            // keeps each stub complete on its own if the others are removed.
            invoker10.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker10.Invoke(null);
        }
        
        /// <summary>
        /// TMP_SubMesh gets the same three stubs as the style sheet; only the declared type of the
        /// first local differs.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SubMesh_op_Implicit()
        {
            TMPro.TMP_SubMesh arg0=default;
            
            // The truth test lets a visual script check whether a sub-mesh reference still points
            // to a live engine object.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker13 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Passing arg0 alone matches the one-parameter invoker; a second argument would not
            // fit this generic shape.
            invoker13.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker13.Invoke(null);
        }
        
        [Preserve]
        public static void TMPro_TMP_SubMesh_op_Equality()
        {
            // The concrete sub-mesh type on the left is what makes this stub distinct from the
            // others, since the operator it calls is the one shared on UnityEngine.Object.
            TMPro.TMP_SubMesh arg0=default;
            UnityEngine.Object arg1=default;
            
            // Comparing against a null right operand is enough for compilation; which branch the
            // operator takes here has no effect, because nothing reads the result.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker16 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The target argument is null because the operator is static and needs no instance to
            // run on.
            invoker16.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker16.Invoke(null);
        }
        
        [Preserve]
        public static void TMPro_TMP_SubMesh_op_Inequality()
        {
            TMPro.TMP_SubMesh arg0=default;
            UnityEngine.Object arg1=default;
            
            // Same inequality shape as before, kept for the sub-mesh type so a graph comparing two
            // sub-mesh references finds the operator compiled.
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker19 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker19.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker19.Invoke(null);
        }
        
        /// <summary>
        /// TMP_SubMeshUI gets its own stubs even though it reaches the same base operators, because
        /// each declared type the scripts use is listed separately.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_SubMeshUI_op_Implicit()
        {
            TMPro.TMP_SubMeshUI arg0=default;
            
            // The bool produced by this cast is thrown away; what matters is that the conversion
            // appears in compiled code.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker22 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Calling through the invoker as well as directly covers both the inline operator and
            // the reflection-based path used by visual scripting.
            invoker22.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker22.Invoke(null);
        }
        
        [Preserve]
        public static void TMPro_TMP_SubMeshUI_op_Equality()
        {
            TMPro.TMP_SubMeshUI arg0=default;
            UnityEngine.Object arg1=default;
            
            // This equality line and the invoker call below it name the same operator in two ways:
            // once through the language and once through the generic wrapper.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker25 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker25.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker25.Invoke(null);
        }
        
        [Preserve]
        public static void TMPro_TMP_SubMeshUI_op_Inequality()
        {
            TMPro.TMP_SubMeshUI arg0=default;
            UnityEngine.Object arg1=default;
            
            // The inequality stub for the UI sub-mesh closes the set of three for this type.
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker28 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker28.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker28.Invoke(null);
        }
        
        /// <summary>
        /// TMP_Text, the text component type, is listed with the same three operator stubs as its
        /// relatives.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Text_op_Implicit()
        {
            TMPro.TMP_Text arg0=default;
            
            // A visual script's null or destroyed check on a text component resolves to this
            // conversion.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker31 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Only the typed overload receives real arguments; the call after it passes the target
            // alone.
            invoker31.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker31.Invoke(null);
        }
        
        [Preserve]
        public static void TMPro_TMP_Text_op_Equality()
        {
            TMPro.TMP_Text arg0=default;
            UnityEngine.Object arg1=default;
            
            // Equality between a text component and any engine object compiles to the base
            // operator with both sides widened to UnityEngine.Object.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker34 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // If the invoker's generic arguments were changed to the derived type, this call would
            // name a different closed type and the build would keep that one instead.
            invoker34.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker34.Invoke(null);
        }
        
        [Preserve]
        public static void TMPro_TMP_Text_op_Inequality()
        {
            TMPro.TMP_Text arg0=default;
            UnityEngine.Object arg1=default;
            
            // The inequality on text components is the last of the three stubs for TMP_Text.
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker37 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker37.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker37.Invoke(null);
        }
        
        /// <summary>
        /// TextContainer follows the same pattern, one stub each for the truth test, == and !=.
        /// </summary>
        [Preserve]
        public static void TMPro_TextContainer_op_Implicit()
        {
            TMPro.TextContainer arg0=default;
            
            // Casting a null TextContainer to bool yields false under the engine object's
            // conversion rule.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker40 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The argument is widened to UnityEngine.Object at this call just as in the other
            // truth-test stubs.
            invoker40.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker40.Invoke(null);
        }
        
        [Preserve]
        public static void TMPro_TextContainer_op_Equality()
        {
            TMPro.TextContainer arg0=default;
            UnityEngine.Object arg1=default;
            
            // The overloaded == here would report true for two nulls, which is what a graph sees
            // when both inputs are empty.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker43 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker43.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker43.Invoke(null);
        }
        
        [Preserve]
        public static void TMPro_TextContainer_op_Inequality()
        {
            TMPro.TextContainer arg0=default;
            UnityEngine.Object arg1=default;
            
            // The inequality would give false for the same two nulls, the mirror of the equality
            // stub above.
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker46 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker46.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker46.Invoke(null);
        }
        
        /// <summary>
        /// TextMeshPro, the world-space text component, gets its own set apart from the UI variant
        /// below.
        /// </summary>
        [Preserve]
        public static void TMPro_TextMeshPro_op_Implicit()
        {
            TMPro.TextMeshPro arg0=default;
            
            // The truth test on a TextMeshPro reference works the same way as on the other text
            // types; only the compile-time type differs.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker49 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker49.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker49.Invoke(null);
        }
        
        [Preserve]
        public static void TMPro_TextMeshPro_op_Equality()
        {
            TMPro.TextMeshPro arg0=default;
            UnityEngine.Object arg1=default;
            
            // Both sides are defaults, so the comparison stands only as a compiled reference and
            // not as a meaningful check.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker52 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker52.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker52.Invoke(null);
        }
        
        [Preserve]
        public static void TMPro_TextMeshPro_op_Inequality()
        {
            TMPro.TextMeshPro arg0=default;
            UnityEngine.Object arg1=default;
            
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker55 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The invoker for this inequality is built with a null argument just as in the other
            // stubs; its generic shape is the part the build keeps.
            invoker55.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker55.Invoke(null);
        }
        
        /// <summary>
        /// TextMeshProUGUI, the canvas-based text component, is listed separately because a graph
        /// may declare either text type.
        /// </summary>
        [Preserve]
        public static void TMPro_TextMeshProUGUI_op_Implicit()
        {
            TMPro.TextMeshProUGUI arg0=default;
            
            // This conversion lets a graph test a UI text reference directly in a branch
            // condition.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker58 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker58.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker58.Invoke(null);
        }
        
        [Preserve]
        public static void TMPro_TextMeshProUGUI_op_Equality()
        {
            TMPro.TextMeshProUGUI arg0=default;
            UnityEngine.Object arg1=default;
            
            // Equality for the UI text type binds to the same base operator as every other stub in
            // this class.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker61 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker61.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker61.Invoke(null);
        }
        
        [Preserve]
        public static void TMPro_TextMeshProUGUI_op_Inequality()
        {
            TMPro.TextMeshProUGUI arg0=default;
            UnityEngine.Object arg1=default;
            
            // Inequality for the UI text type rounds out the TextMesh Pro types; the stubs after
            // this point cover the speech components.
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker64 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker64.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker64.Invoke(null);
        }
        
        /// <summary>
        /// GlobalCache is the first RT-Voice type listed; the three stubs match those for the text
        /// types line for line.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_GlobalCache_op_Implicit()
        {
            Crosstales.RTVoice.GlobalCache arg0=default;
            
            // The cast works on GlobalCache because it is an engine object, which the conversion
            // to UnityEngine.Object at the invoker call confirms.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker67 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The same one-argument invoker shape as the text stubs, so only the declared type of
            // arg0 sets this method apart.
            invoker67.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker67.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_GlobalCache_op_Equality()
        {
            Crosstales.RTVoice.GlobalCache arg0=default;
            UnityEngine.Object arg1=default;
            
            // A graph comparing a cache reference with another engine object reaches this
            // overloaded equality.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker70 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker70.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker70.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_GlobalCache_op_Inequality()
        {
            Crosstales.RTVoice.GlobalCache arg0=default;
            UnityEngine.Object arg1=default;
            
            // Inequality on the cache type is kept for graphs that branch on "not the same
            // object".
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker73 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker73.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker73.Invoke(null);
        }
        
        /// <summary>
        /// LiveSpeaker gets the same three stubs, so graphs may test or compare references to it.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_LiveSpeaker_op_Implicit()
        {
            Crosstales.RTVoice.LiveSpeaker arg0=default;
            
            // The truth test on a live speaker gives false once the engine has destroyed the
            // component, not only when the reference is null.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker76 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker76.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker76.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_LiveSpeaker_op_Equality()
        {
            Crosstales.RTVoice.LiveSpeaker arg0=default;
            UnityEngine.Object arg1=default;
            
            // Equality with the left side typed as LiveSpeaker records this type's use of the base
            // operator.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker79 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker79.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker79.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_LiveSpeaker_op_Inequality()
        {
            Crosstales.RTVoice.LiveSpeaker arg0=default;
            UnityEngine.Object arg1=default;
            
            // The inequality for LiveSpeaker uses the same invoker shape as every other binary
            // stub here.
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker82 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker82.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker82.Invoke(null);
        }
        
        /// <summary>
        /// Speaker follows with its own truth test, equality and inequality stubs.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Speaker_op_Implicit()
        {
            Crosstales.RTVoice.Speaker arg0=default;
            
            // A graph checking whether a Speaker reference is set calls through this conversion.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker85 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker85.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker85.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_Speaker_op_Equality()
        {
            Crosstales.RTVoice.Speaker arg0=default;
            UnityEngine.Object arg1=default;
            
            // Equality for Speaker compares through UnityEngine.Object, so any engine object can
            // sit on the right-hand side.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker88 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Both arguments go to the invoker as UnityEngine.Object, matching its first two type
            // arguments.
            invoker88.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker88.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_Speaker_op_Inequality()
        {
            Crosstales.RTVoice.Speaker arg0=default;
            UnityEngine.Object arg1=default;
            
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker91 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker91.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker91.Invoke(null);
        }
        
        /// <summary>
        /// VoiceProviderExample is covered like any other engine object type the graphs refer to.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_VoiceProviderExample_op_Implicit()
        {
            Crosstales.RTVoice.VoiceProviderExample arg0=default;
            
            // The discarded bool here comes from the same engine conversion as in every other
            // truth-test stub.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker94 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker94.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker94.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_VoiceProviderExample_op_Equality()
        {
            Crosstales.RTVoice.VoiceProviderExample arg0=default;
            UnityEngine.Object arg1=default;
            
            // Equality for this provider type widens the left operand to the base engine type
            // before the operator runs.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker97 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker97.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker97.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_VoiceProviderExample_op_Inequality()
        {
            Crosstales.RTVoice.VoiceProviderExample arg0=default;
            UnityEngine.Object arg1=default;
            
            // Inequality for the same provider type, shaped exactly like the equality stub above
            // it.
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker100 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker100.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker100.Invoke(null);
        }
        
        /// <summary>
        /// BaseCustomVoiceProvider sits in a nested namespace, and its full name is written out
        /// because no using directive brings it in.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Provider_BaseCustomVoiceProvider_op_Implicit()
        {
            Crosstales.RTVoice.Provider.BaseCustomVoiceProvider arg0=default;
            
            // The truth test on the base provider type also covers graphs that hold a derived
            // provider in a variable of this type.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker103 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker103.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker103.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_Provider_BaseCustomVoiceProvider_op_Equality()
        {
            Crosstales.RTVoice.Provider.BaseCustomVoiceProvider arg0=default;
            UnityEngine.Object arg1=default;
            
            // Equality on the base provider follows the usual pattern with the derived type on the
            // left.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker106 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker106.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker106.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_Provider_BaseCustomVoiceProvider_op_Inequality()
        {
            Crosstales.RTVoice.Provider.BaseCustomVoiceProvider arg0=default;
            UnityEngine.Object arg1=default;
            
            // Inequality on the base provider type closes its group of three.
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker109 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker109.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker109.Invoke(null);
        }
        
        /// <summary>
        /// SpeakUIBase and the UI speaker types after it each get the full group of three stubs.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUIBase_op_Implicit()
        {
            Crosstales.RTVoice.UI.SpeakUIBase arg0=default;
            
            // Casting a SpeakUIBase reference to bool lets a graph guard calls on a UI speaker
            // that may be gone.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker112 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker112.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker112.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUIBase_op_Equality()
        {
            Crosstales.RTVoice.UI.SpeakUIBase arg0=default;
            UnityEngine.Object arg1=default;
            
            // Equality here is the same base operator, reached through the SpeakUIBase
            // compile-time type.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker115 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker115.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker115.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUIBase_op_Inequality()
        {
            Crosstales.RTVoice.UI.SpeakUIBase arg0=default;
            UnityEngine.Object arg1=default;
            
            // Inequality for SpeakUIBase uses the overload that treats destroyed objects as null,
            // like its equality pair.
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker118 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker118.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker118.Invoke(null);
        }
        
        /// <summary>
        /// SpeakUIInputField is handled with the same pattern as the other UI speaker types.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUIInputField_op_Implicit()
        {
            Crosstales.RTVoice.UI.SpeakUIInputField arg0=default;
            
            // The truth test on the input-field speaker works as for every other engine object
            // type in this class.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker121 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker121.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker121.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUIInputField_op_Equality()
        {
            Crosstales.RTVoice.UI.SpeakUIInputField arg0=default;
            UnityEngine.Object arg1=default;
            
            // Equality for the input-field speaker compares against a base-typed right operand
            // like every other binary stub.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker124 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker124.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker124.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUIInputField_op_Inequality()
        {
            Crosstales.RTVoice.UI.SpeakUIInputField arg0=default;
            UnityEngine.Object arg1=default;
            
            // Inequality for SpeakUIInputField keeps the != path for that declared type.
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker127 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker127.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker127.Invoke(null);
        }
        
        /// <summary>
        /// SpeakUITMPInputField, the TextMesh Pro input-field speaker, gets its own stubs apart
        /// from the plain input-field one.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUITMPInputField_op_Implicit()
        {
            Crosstales.RTVoice.UI.SpeakUITMPInputField arg0=default;
            
            // The cast to bool on this type compiles to the shared engine conversion.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker130 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker130.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker130.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUITMPInputField_op_Equality()
        {
            Crosstales.RTVoice.UI.SpeakUITMPInputField arg0=default;
            UnityEngine.Object arg1=default;
            
            // Equality for the TextMesh Pro input-field speaker binds to the base operator.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker133 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker133.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker133.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUITMPInputField_op_Inequality()
        {
            Crosstales.RTVoice.UI.SpeakUITMPInputField arg0=default;
            UnityEngine.Object arg1=default;
            
            // Inequality for the same type is the last stub in its group.
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker136 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker136.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker136.Invoke(null);
        }
        
        /// <summary>
        /// SpeakUITMPText covers the speaker tied to TextMesh Pro text, in the same three-stub
        /// form.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUITMPText_op_Implicit()
        {
            Crosstales.RTVoice.UI.SpeakUITMPText arg0=default;
            
            // A graph's existence check on a SpeakUITMPText reference uses this conversion.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker139 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker139.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker139.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUITMPText_op_Equality()
        {
            Crosstales.RTVoice.UI.SpeakUITMPText arg0=default;
            UnityEngine.Object arg1=default;
            
            // Equality for SpeakUITMPText puts the derived type on the left and the base type on
            // the right, as elsewhere.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker142 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker142.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker142.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUITMPText_op_Inequality()
        {
            Crosstales.RTVoice.UI.SpeakUITMPText arg0=default;
            UnityEngine.Object arg1=default;
            
            // The inequality stub for SpeakUITMPText keeps the != path compiled for that type.
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker145 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker145.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker145.Invoke(null);
        }
        
        /// <summary>
        /// SpeakUIText, the speaker tied to plain UI text, follows the same pattern.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUIText_op_Implicit()
        {
            Crosstales.RTVoice.UI.SpeakUIText arg0=default;
            
            // The truth test on SpeakUIText gives false for null or destroyed references alike.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker148 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker148.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker148.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUIText_op_Equality()
        {
            Crosstales.RTVoice.UI.SpeakUIText arg0=default;
            UnityEngine.Object arg1=default;
            
            // Equality for SpeakUIText is compiled through the shared base operator.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker151 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker151.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker151.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUIText_op_Inequality()
        {
            Crosstales.RTVoice.UI.SpeakUIText arg0=default;
            UnityEngine.Object arg1=default;
            
            // Inequality for SpeakUIText rounds out that type's group.
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker154 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker154.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker154.Invoke(null);
        }
        
        /// <summary>
        /// SpeakUITextVoice is the last UI speaker type listed, with the same three stubs.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUITextVoice_op_Implicit()
        {
            Crosstales.RTVoice.UI.SpeakUITextVoice arg0=default;
            
            // The bool cast on SpeakUITextVoice is kept in compiled form by this line.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker157 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker157.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker157.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUITextVoice_op_Equality()
        {
            Crosstales.RTVoice.UI.SpeakUITextVoice arg0=default;
            UnityEngine.Object arg1=default;
            
            // Equality for SpeakUITextVoice compares through UnityEngine.Object like the rest.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker160 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker160.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker160.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_UI_SpeakUITextVoice_op_Inequality()
        {
            Crosstales.RTVoice.UI.SpeakUITextVoice arg0=default;
            UnityEngine.Object arg1=default;
            
            // Inequality for SpeakUITextVoice uses the same negated overloaded comparison.
            _ = arg0 != arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker163 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker163.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker163.Invoke(null);
        }
        
        /// <summary>
        /// AudioFileGenerator, in the tool namespace, is the last type in this class.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Tool_AudioFileGenerator_op_Implicit()
        {
            Crosstales.RTVoice.Tool.AudioFileGenerator arg0=default;
            
            // The truth test on the audio file generator follows the same engine conversion rule
            // as all the others.
            _ = (bool)arg0;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker166 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker166.Invoke(null, arg0);
            
            // Invoking methods through reflection
            invoker166.Invoke(null);
        }
        
        [Preserve]
        public static void Crosstales_RTVoice_Tool_AudioFileGenerator_op_Equality()
        {
            Crosstales.RTVoice.Tool.AudioFileGenerator arg0=default;
            UnityEngine.Object arg1=default;
            // Equality for AudioFileGenerator binds to the same UnityEngine.Object operator as
            // every comparison above.
            _ = arg0 == arg1;
            // Invoking methods through reflection
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker169 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Like every binary stub, this passes both operands as UnityEngine.Object with a null
            // target, since the operator is static.
            invoker169.Invoke(null, arg0, arg1);
            
            // Invoking methods through reflection
            invoker169.Invoke(null);
        }
    }
}
