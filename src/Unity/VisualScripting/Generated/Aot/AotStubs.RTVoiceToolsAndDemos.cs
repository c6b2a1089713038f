/*
 * Keeps Unity's object comparison and truth-test operators, and the Visual Scripting invokers that
 * call them, in ahead-of-time builds. Each public static method is marked [Preserve] and names one
 * Crosstales.RTVoice.Tool or Crosstales.RTVoice.Demo component and one operator. Its body
 * evaluates that operator on typed UnityEngine.Object locals, then builds a StaticFunctionInvoker
 * with matching type arguments and calls its Invoke overloads. This gives the compiler concrete
 * code for each operator and each generic invoker shape. The methods share no state and need no
 * call order, because every value they use is a local that starts as null.
 */
namespace Unity.VisualScripting.Generated.Aot
{
    using System;
    using Crosstales.RTVoice.Tool;
    using Crosstales.RTVoice.Demo;
    using UnityEngine;
    using UnityEngine.Scripting;

    public partial class AotStubs
    {
        /// <summary>
        /// UnityEngine.Scripting.Preserve tells Unity's managed code stripping to keep this method,
        /// and so everything its body references. The name follows the pattern
        /// Namespace_Component_op_Operator. The body only uses UnityEngine.Object, so all
        /// Inequality stubs for every component are identical.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Tool_AudioFileGenerator_op_Inequality()
        {
            // The locals are declared as UnityEngine.Object rather than written as literal nulls.
            // With both operands typed this way, `!=` binds to UnityEngine.Object's user-defined
            // operator instead of plain reference comparison. That binding is the reference the
            // build has to keep.
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // Both operands are null, so under Unity's comparison a != b evaluates to false. The
            // value does not matter here; evaluating the operator is what puts a call to it into
            // compiled code.
            var result = (a != b);
            // The type arguments are the two operand types followed by the bool result, which
            // matches the signature of UnityEngine.Object's != operator. If an operator stub is
            // changed, these arguments must still match that operator's parameters and return
            // type, or a different generic instantiation is kept.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The first argument is the target and is null because a static operator has no
            // instance. It is followed by the two operands, which exercises the two-argument
            // Invoke overload for this instantiation.
            invoker.Invoke(null, a, b);
            // Calling Invoke again with only the target brings the target-only overload into
            // compiled code for the same generic instantiation. Both call shapes then exist in the
            // build.
            invoker.Invoke(null);
        }

        /// <summary>
        /// Implicit stubs cover the truth test used when an object reference appears in a
        /// condition. That conversion has a single operand, so the stub needs only one local and a
        /// shorter invoker signature.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Tool_ChangeGender_op_Implicit()
        {
            UnityEngine.Object a = null;
            // The explicit cast invokes UnityEngine.Object's implicit bool conversion. For a null
            // reference it returns false, and Unity returns false in the same way for an object
            // that has been destroyed, which is what makes it usable as an "is this still alive"
            // check.
            var result = (bool)a;
            // Two type arguments are given here, the single operand and the bool result. This
            // mirrors the one-parameter shape of the conversion, unlike the three-argument form
            // used by the comparison stubs.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The target is null and is followed by the one operand, so the single-argument Invoke
            // overload is instantiated.
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stubs complete each component's set of three operator stubs: Implicit, Equality
        /// and Inequality.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Tool_ChangeGender_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // With both locals null, Unity's == yields true. Unity's equality also treats a
            // destroyed object as equal to null, which is why visual scripts need this operator
            // rather than plain reference equality.
            var result = (a == b);
            // The type arguments match those of the inequality invoker exactly, because == and !=
            // on UnityEngine.Object share the same parameter and return types.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// ChangeGender's inequality stub is a verbatim copy of the AudioFileGenerator one above.
        /// Only the method name changes, so the whole group could be regenerated or extended by
        /// copying this three-method pattern.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Tool_ChangeGender_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The Loudspeaker group repeats the same three operators. Any new component needing these
        /// operators in visual scripts gets one Implicit, one Equality and one Inequality stub like
        /// these, each with its own [Preserve] attribute.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Tool_Loudspeaker_op_Implicit()
        {
            UnityEngine.Object a = null;
            // Because a is typed as UnityEngine.Object, the cast resolves to Unity's conversion at
            // compile time. Changing the local's declared type would change which conversion is
            // kept.
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Tool_Loudspeaker_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a == b);
            // Passing null to the constructor gives a typed invoker instance without looking up a
            // real method. The stub only needs the constructed generic type and its Invoke
            // overloads to appear in the compiled code.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Tool_Loudspeaker_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The Paralanguage stubs follow the same layout. The operator line comes first so the
        /// operator itself is referenced even apart from the invoker calls that follow.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Tool_Paralanguage_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Tool_Paralanguage_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // Both operands here are null, so this equality evaluates to true. The result is bound
            // to a local so the expression remains a statement the compiler accepts.
            var result = (a == b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Tool_Paralanguage_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// PlatformProvider's stubs again rely only on UnityEngine.Object. The imported component
        /// namespaces are not needed for any expression in these bodies.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Tool_PlatformProvider_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Tool_PlatformProvider_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a == b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Arguments to Invoke travel as object values, so a and b, already null references,
            // are passed through without conversion.
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Tool_PlatformProvider_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Sequencer follows the usual pattern of three stubs. Method names must stay unique within
        /// the partial class, which is why the component name is part of each stub's name.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Tool_Sequencer_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Tool_Sequencer_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a == b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Tool_Sequencer_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // As in every Inequality stub, a != b with two null operands yields false. This is the
            // inverse of the true that the matching Equality stub produces.
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// SpeechText's truth-test stub has the same shape as every other Implicit stub: one local,
        /// one cast, one two-type-argument invoker and two Invoke calls.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Tool_SpeechText_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Tool_SpeechText_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a == b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Tool_SpeechText_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// TextFileSpeaker's stubs mirror those above. Because every body is identical, a change to
        /// one operator's invoker signature has to be applied to every stub of that operator kind
        /// to stay consistent.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Tool_TextFileSpeaker_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Tool_TextFileSpeaker_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a == b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Tool_TextFileSpeaker_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// VoiceInitializer's Implicit stub is the last of the Tool components. The Demo namespace
        /// stubs that follow use exactly the same bodies.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Tool_VoiceInitializer_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Tool_VoiceInitializer_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a == b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Tool_VoiceInitializer_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The Demo components get the same stubs as the Tool components. Their names use the
        /// Crosstales_RTVoice_Demo prefix so they stay distinct from Tool stubs that carry the same
        /// operator names.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Demo_Dialog_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_Dialog_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // As elsewhere, Unity's == on two null UnityEngine.Object references gives true.
            var result = (a == b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_Dialog_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// EventTester's Implicit stub keeps the bool conversion available when a visual script
        /// tests one of these objects directly in a branch.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Demo_EventTester_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_EventTester_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a == b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_EventTester_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// GUIAudioFilter and the other GUI stubs below follow the same three-method layout. No
        /// stub depends on another, so their order in the class has no effect.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUIAudioFilter_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUIAudioFilter_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a == b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUIAudioFilter_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            // Here a != b is false for the two nulls. Only the compiled reference to the operator
            // matters for the build, not the outcome.
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUIDialog_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUIDialog_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a == b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUIDialog_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// GUIMain's three stubs continue the pattern. Each is reachable on its own through
        /// [Preserve] and does not rely on any other stub being kept.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUIMain_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUIMain_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a == b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUIMain_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// GUIMultiAudioFilter's truth-test stub uses the same single-operand invoker as the rest,
        /// so it adds no new generic shape. It only adds another preserved method.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUIMultiAudioFilter_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUIMultiAudioFilter_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a == b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUIMultiAudioFilter_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// GUIScenes follows the identical pattern. Adding or removing a Demo component's stubs
        /// affects nothing else in this class.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUIScenes_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUIScenes_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a == b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUIScenes_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// In GUISpeech's Implicit stub, as everywhere, the null local makes the conversion return
        /// false.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUISpeech_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUISpeech_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a == b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_GUISpeech_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// NativeAudio's stubs keep the same operator set as the Tool components, so both
        /// namespaces are treated alike by the build.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Demo_NativeAudio_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_NativeAudio_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a == b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_NativeAudio_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// PreGeneratedAudio's group is the last full set of three. The invoker type arguments
        /// match the Tool stubs one for one.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Demo_PreGeneratedAudio_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_PreGeneratedAudio_op_Equality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a == b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        [Preserve]
        public static void Crosstales_RTVoice_Demo_PreGeneratedAudio_op_Inequality()
        {
            UnityEngine.Object a = null;
            UnityEngine.Object b = null;
            var result = (a != b);
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, a, b);
            invoker.Invoke(null);
        }

        /// <summary>
        /// SendMessage, a Demo component, has the truth-test stub in this class. Its body is
        /// identical to every other Implicit stub and evaluates to false for the null local.
        /// </summary>
        [Preserve]
        public static void Crosstales_RTVoice_Demo_SendMessage_op_Implicit()
        {
            UnityEngine.Object a = null;
            var result = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The single-operand Invoke call here, followed by the target-only call below, gives
            // this stub the same two overload shapes as every other Implicit stub.
            invoker.Invoke(null, a);
            invoker.Invoke(null);
        }
    }
}
