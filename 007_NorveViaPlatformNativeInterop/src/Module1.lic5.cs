// Module1 members that lic5's interop files call and no built Module1 part declares.
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;

internal partial class Module1
{
    /// The optional repeat record that 054 DeanonymizeUser.RequestError reads (eka.abl, the eka optional
    /// repeat info): empty test, value and managed copy, the same readers that the 007 copy of RequestError
    /// calls through NativeBridge (layout inferred there).
    internal static unsafe bool joj(eka.abl* value) => NativeBridge.IsRepeatInfoEmpty((eka.OptionalRepeatInfo*)value);

    internal static unsafe void* jok(eka.abl* value) => NativeBridge.GetRepeatInfoValue((eka.OptionalRepeatInfo*)value);

    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.RestClient.RepeatInfo hlc(void* value) => NativeBridge.ToManagedRepeatInfo(value);
}
