/*
 * Uint-backed input outcome: InputFailed is 0 and InputSuccess is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum InputCredentialResult : uint
    {
        InputFailed,

        InputSuccess
    }
}
