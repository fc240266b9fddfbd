/*
 * Uses the single-bit values 1, 2, 4 and 8 beside None at 0, so reasons can be combined with OR.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Xdr.Agent.Response;

public enum SkipResponseReason : uint
{
    None = 0u,
    SCO = 1u,
    SelfDefenceProtected = 2u,
    KlSigned = 4u,
    KlByTrustedApplication = 8u
}
