/*
 * Lists verdicts; Trusted is 0, so an unset value reads as Trusted, not Undefined.
 */
namespace NorveVia.Platform.UI.Ksn.Enums
{
    public enum KsnVerdict
    {
        Trusted,
        UnTrusted,
        Yellow,
        Undefined
    }
}
