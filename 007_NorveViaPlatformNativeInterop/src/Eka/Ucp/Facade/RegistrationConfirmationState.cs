/*
 * Unconfirmed, Confirmed and Unknown take values 0, 1 and 2 as uint.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade {
    public enum RegistrationConfirmationState : uint {
        Unconfirmed,
        Confirmed,
        Unknown
    }
}
