namespace NorveVia.Platform.NativeInterop.Enums.TrafficMonitor;

public enum SslResult : uint
{
    /// <summary>
    /// NoErrorCategory and NoError share the value 0, so a name lookup on 0 may return either.
    /// </summary>
    NoErrorCategory = 0,
    NoError = 0,
    
    /// <summary>
    /// Each category is 0x8000 0000 plus a distinct bit in the upper word. A specific result is its
    /// category plus a low index, for example CertVerifySelfSigned = 0x80020000 + 4. value &amp;
    /// 0xFFFF0000 gives the category.
    /// </summary>
    CertificateRevocationCategory = 0x80010000,
    CertVerifyTrustIsRevoked = 0x80010001, //< Trust for the certificate is revoked
    CertVerifyUnknownRevocationStatus = 0x80010002, //< Unknown revocation status (for example, cannot connect to a server)
    CertVerifyRevocationStatusIsOfflineOrStale = 0x80010003, //> Certificate wasn't updated in timeout. It's possible that certificate is revoked.
    
    CertificateChainCategory = 0x80020000,
    CertVerifyIncompleteChain = 0x80020001, //< Trust provider is not aware of the root
    CertVerifyInvalidToIssueOthers = 0x80020002, //< Certificate serial number isn't specified
    CertVerifyUntrustedRoot = 0x80020003, //< Root certificate does not exist
    CertVerifySelfSigned = 0x80020004, //< Certificate is self-signed and not marked as a trusted
    CertVerifyInvalidSignature = 0x80020005, //< One of the certificates in the chain fails the signature verification
    CertVerifyImproperlyTimeNested = 0x80020006, //< Nesting errors that occur in the validity periods of the end certificate and its issuing CA
    
    CertificateUsingRulesCategory = 0x80030000,
    CertVerifyHasNotPermittedNameConstraint = 0x80030001, //< Certificate has a NAME_CONSTRAINTS extension that contains a non-country name
    CertVerifyNoIssuanceChainPolicy = 0x80030002, //< Certificate lacks correct application policies
    CertVerifyHasExcludedNameConstraint = 0x80030003, //< Certificate has email address or subject name explicitly prohibited by the name constraints policy
    CertVerifyInvalidNameConstraints = 0x80030004, //< Certificate has a name constraints extension that is not valid or improperly encoded — neither email address nor subjectname is specified
    CertVerifyHasNotSupportedNameConstraint = 0x80030005, //< Certificate has a subject altname that is not any of supported types
    CertVerifyHasNotDefinedNameConstraint = 0x80030006, //< Certificate has an empty PERMITTED_SUBTREES extension
    CertVerifyInvalidExtension = 0x80030007, //< Certificate contains any unsupported extension that is marked as CRITICAL and is not OID_SERVER_GATED_CRYPTO, OID_SGC_NETSCAPE or policies on certificate
    CertVerifyInvalidPolicyConstraints = 0x80030008, //< Application policies or extended key usage of the certificate issuer are incorrect
    CertVerifyInvalidUsage = 0x80030009, //< Application policies or extended key usage of the issuing CA certificate are incorrect
    
    /// <summary>
    /// The expiration category uses bit 0x40000 and the common category uses 0x80000, so categories
    /// are single bits rather than a sequence.
    /// </summary>
    CertificateExpirationCategory = 0x80040000,
    CertVerifyInvalidExpirationDate = 0x80040001, //< End certificate validity has expired
    
    CertificateCommonCategory = 0x80080000,
    CertVerifyUnknownError = 0x80080001, //< Unknown error
    CertVerifyInvalidName = 0x80080002, //< Certificate name does not match the requested target
    CertVerifyWeakAlgorithm = 0x80080003, //< Signature algorithm is not strong enough
    
    /// <summary>
    /// CustomRootCA sits in the common category (0x80080000) with index 4, after
    /// CertVerifyWeakAlgorithm.
    /// </summary>
    CustomRootCA = 0x80080004, //< Root certificate is custom. Need show question dialog to user.
}
