/*
 * Lists ten trust groups numbered 0 to 9; Unknown is 0, so unset values read as Unknown.
 */
namespace NorveVia.Platform.UI.Ksn.Enums
{
    public enum TrustGroup
    {
        Unknown,
        UnknownLigitimate,
        TrustedByKsn,
        TrustedByDigitalSignature,
        RestrictedByKsn,
        UntrustedByKsn,
        TrustedBySign,
        TrustedByUser,
        TrustedByKl,
        Suspicious,
    }
}
