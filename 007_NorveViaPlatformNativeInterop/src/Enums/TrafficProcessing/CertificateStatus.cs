/*
 * Certificate check results held as signed int. Each value has the same 32-bit pattern as the
 * SslResult member with the matching name, so a cast between the two keeps meaning.
 */
namespace NorveVia.Platform.NativeInterop.Enums.TrafficProcessing;

public enum CertificateStatus
{
    /// <summary>
    /// 0x80010001 read as signed is 2147549185 − 4294967296 = -2147418111,
    /// SslResult.CertVerifyTrustIsRevoked.
    /// </summary>
    TrustIsRevoked= -2147418111,
    UnknownRevocationStatus = -2147418110,
    RevocationStatusIsOfflineOrStale = -2147418109,
    /// <summary>
    /// The 0x80020000 group starts here: 0x80020001 gives -2147352575.
    /// </summary>
    IncompleteChain = -2147352575,
    InvalidToIssueOthers = -2147352574,
    UntrustedRoot = -2147352573,
    SelfSigned = -2147352572,
    InvalidSignature = -2147352571,
    ImproperlyTimeNested = -2147352570,
    /// <summary>
    /// The 0x80030000 group: 0x80030001 gives -2147287039.
    /// </summary>
    HasNotPermittedNameConstraint = -2147287039,
    NoIssuanceChainPolicy = -2147287038,
    HasExcludedNameConstraint = -2147287037,
    InvalidNameConstraints = -2147287036,
    HasNotSupportedNameConstraint = -2147287035,
    HasNotDefinedNameConstraint = -2147287034,
    InvalidExtension = -2147287033,
    InvalidPolicyConstraints = -2147287032,
    InvalidUsage = -2147287031,
    /// <summary>
    /// 0x80040001 gives -2147221503; the rest are the 0x80080000 group.
    /// </summary>
    InvalidExpirationDate = -2147221503,
    UnknownError = -2146959359,
    InvalidName = -2146959358,
    WeakAlgorithm = -2146959357,
}
