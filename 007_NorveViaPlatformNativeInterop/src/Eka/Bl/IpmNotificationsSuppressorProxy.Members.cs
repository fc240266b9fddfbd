namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // The interface member of the proxy, over the native-object stand-in as the other proxies do.
    internal partial class IpmNotificationsSuppressorProxy
    {
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IIpmNotificationsSuppressor.NeverShowAgain(string @contentId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
