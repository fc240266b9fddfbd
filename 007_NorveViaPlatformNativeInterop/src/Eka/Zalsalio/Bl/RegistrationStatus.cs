// The Zalsalio product's registration status on the online account portal, as 052's online-account settings
// name it: only the two members they read; the values are inferred (counted from zero).
namespace NorveVia.Platform.NativeInterop.Eka.Zalsalio.Bl
{
    public enum RegistrationStatus : uint
    {
        Offline = 0,
        UserRegistered = 1
    }
}
