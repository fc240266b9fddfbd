/*
 * Selects the text form that IKsnAgreementTextReader returns: Utf16 is 0 and Utf16WithBom, with a
 * byte order mark, is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;

public enum KsnAgreementTextFormat : uint
{
    Utf16,
    Utf16WithBom
}
