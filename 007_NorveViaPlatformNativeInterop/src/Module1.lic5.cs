// Module1 members that lic5's interop files call and no built Module1 part declares.
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;

internal partial class Module1
{
    /// The optional repeat record that 054 DeanonymizeUser.RequestError reads (eka.abl, the eka optional
    /// repeat info): empty test, value and managed copy, the same readers that the 007 copy of RequestError
    /// calls through NativeBridge (layout inferred there).
    internal static unsafe bool joj(eka.abl* value) => NativeBridge.IsRepeatInfoEmpty((eka.OptionalRepeatInfo*)value);

    internal static unsafe void* jok(eka.abl* value) => NativeBridge.GetRepeatInfoValue((eka.OptionalRepeatInfo*)value);

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.RestClient.RepeatInfo hlc(void* value) => NativeBridge.ToManagedRepeatInfo(value);

    /// The optional recommendation inside an IPM RecommendationCustomization (RecommendationCustomization.cs):
    /// its presence test and comparison run in the native product, code of this mixed-mode assembly, declared
    /// as Module1.KeyInfo.cs declares AssignKeyInfo.
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool HasRecommendation(eka.OptionalRecommendation* value);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool RecommendationsEqual(eka.OptionalRecommendation* left, eka.OptionalRecommendation* right);

    /// A managed copy of the recommendation the optional holds (its value stands first, as in the other
    /// eka optionals), so the wrapper outlives the customization record: the copy that NativeBridge makes
    /// of the Ucp.Licensing optionals.
    internal static unsafe NorveVia.Platform.NativeInterop.Details.EkaStruct CopyRecommendation(eka.OptionalRecommendation* value) =>
        new NorveVia.Platform.NativeInterop.Eka.Ipm.Recommendation(NorveVia.Platform.NativeInterop.Details.NativeEkaStructCopy.Copy(
            NorveVia.Platform.NativeInterop.Details.NativeStructInfoAttribute.Get(typeof(NorveVia.Platform.NativeInterop.Eka.Ipm.Recommendation)).Id, value));
}
