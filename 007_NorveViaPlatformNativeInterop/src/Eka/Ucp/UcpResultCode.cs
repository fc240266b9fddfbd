namespace NorveVia.Platform.NativeInterop.Eka.Ucp;

/// <summary>
/// Values are fixed by the native core and must not be renumbered; Success is zero and every
/// failure is negative except WantedSecretCode.
/// </summary>
public enum UcpResultCode
{
    Success = 0,
    NotFound = -2147483572,
    Timeout = -2147483103,
    Unexpected = -2147483584,
    Fail = -2147483573,
    OperationCanceled = -2147483567,
    BadToken = -1563557887,
    BadDeviceSharedSecret = -1563557886,
    BadCredentials = -1563557885,
    LicenseLimitOfDevicesExceeded = -1563557884,
    MessageTooLarge = -1563557883,
    InternalServerError = -1563557882,
    /// <summary>
    /// Shares its value with InternalServerError, so a switch cannot have both labels and ToString
    /// returns either name.
    /// </summary>
    UnspecifiedServerError = -1563557882,
    EmailAlreadyExist = -1563557881,
    PasswordNotStrong = -1563557880,
    InvalidRegistrationData = -1563557879,
    InvalidEmailFormat = -1563557878,
    BadRequest = -1563557877,
    EkpTokenExpired = -1563557876,
    UcpIsDisabledByKsnChecker = -1563557873,
    BetaTestingFinished = -1563557872,
    TooManyRequests = -1563557871,
    PasswordBlacklisted = -1563557870,
    OrderValidationError = -1563557869,
    OrderAlreadyRegisteredError = -1563557868,
    UpstreamError = -1563557867,
    TimeOutError = -1563557866,
    ApplicationIsNotSupportedInUserRegion = -1563557865,
    ApplicationCantBeAddedToCorporateAccount = -1563557864,
    EkpTokenIsNotProvided = -1563557863,
    BadUisToken = -1563557862,
    BadShortPwd = -1563557861,
    UserSaltIsObsolete = -1563557860,
    UserPreKeyClaimIsObsolete = -1563557859,
    UserPreclaimIsTooNew = -1563557858,
    UserNotFound = -1563557875,
    ProxyBadCredentials = -1563557856,
    NoLicenseAvailable = -1563557855,
    TrialLicenseExpired = -1563557854,
    /// <summary>
    /// Same value as UserNotFound; the two names cannot be told apart at run time.
    /// </summary>
    AccountWasDeleted = -1563557875,
    AccountBasedLicenseNotAllowedForAnonymousUse = -1563557814,
    MaximumSubaccountAmountExceededForLicense = -1563557797,
    LicenseAlreadyShared = -1563557792,
    LicenseSharingFailed = -1563557800,
    NotOwner = -1563557799,
    LicenseSubaccountAlreadyTrialedLicense = -1563557793,
    LicenseNotShareable = -1563557791,
    SubaccountNotFound = -1563557796,
    ChildWasDeleted = -1563557874,
    ServiceRemovedFromPortal = -1563557857,
    CommercialLicenseIsAvailable = -1563557853,
    DeviceNotFound = -1563557852,
    NoSaasInRegion = -1563557851,
    UserPasswordIsObsolete = -1563557850,
    RegionRequired = -1563557849,
    NoSaasLicense = -1563557848,
    OrderSignatureIsInvalid = -1563557844,
    OrderIsInInvalidState = -1563557843,
    InvaidFormatOfReceipt = -1563557842,
    UserIdIsInvalid = -1563557841,
    MarketplaceServicesNotSupportedByUserProfile = -1563557758,
    WrongCaptchaResponse = -1563557836,
    WrongSecretCode = -1563557835,
    /// <summary>
    /// Positive, unlike every other failure here, so a "less than zero means error" check treats it
    /// as success.
    /// </summary>
    WantedSecretCode = 583925761,
    SecretCodeAttemptsExceeded = -1563557834,
    SecretCodeExpired = -1563557833,
    CaptchaRequired = -1563557832,
    SessionIsExpired = -1563557801,
    SecretCodeUpdateNotAllowedYet = -1563557757,
    SecretCodeSendingProhibited = -1563557756,
    AccountIsBlocked = -1563557755,
    AmbiguousAccount = -1563557751,
    EmailDomainProhibited = -1563557753,
    UnknownEmailDomain = -1563557752,
    ActivationCodeBlocked = -1563557830,
    LicenseExpired = -1563557829,
    LicenseIsTrialOrFree = -1563557828,
    LicenseIsNotCompatibleWithServiceId = -1563557827,
    LicenseLimitInUserAccountWasReached = -1563557826,
    LicenseOwnerAlreadyDefined = -1563557825,
    LicenseAlreadyUsedByAnonymous = -1563557824,
    LicenseOwnerIsAnotherUserOrUndefined = -1563557813,
    LicenseOwnerIsUndefined = -1563557812,
    LicenseOwnerIsAnotherUser = -1563557811,
    LicenseUsedByAnotherUser = -1563557819,
    LicenseAllSlotsWereTaken = -1563557820,
    LicenseRegistrationFailed = -1563557817,
    LicenseBlocked = -1563557798,
    LicensePaused = -1563557795,
    LicenseInGracePeriod = -1563557794,
    ActivationCodeInvalidFormat = -1563557823,
    ActivationCodeNotFound = -1563557822,
    ActivationAlreadyRegistered = -1563557821,
    UnconfirmedInstallationNotSupported = -1563557815,
    InvalidOrUnsupportedPartNumber = -1563557803,
    PrePaidSubscriptionActivationCode = -1563557802,
    Forbidden = -1563557839,
    ItemNotFound = -1563557838,
    ActiveLicenseAlreadyExist = -1563557775,
    AnonymousHasNoLicense = -1563557772,
    UserIsNotAnonymous = -1563557774,
    DeanonymizationAlreadyStarted = -1563557773,
    DeanonymizationFailed = -1563557771,
    LicenseIncompatible = -1563557770,
    ParentChildMismatch = -1563557831,
    ParentLimitOfDependentProfilesExceeded = -1563557840,
    FreeLicenseExists = -1563557845,
    TrialLicenseAlreadyIssued = -1563557846,
    FreeLicenseNotSupported = -1563557847,
    OperationForbidden = -1563557485,
    ServerLogicConflict = -1563557479,
    ServiceUnavailable = -1563557385,
    MultiFactorAuthRequired = -1563557287,
    /// <summary>
    /// The network codes sit in their own negative range, apart from the account and licensing
    /// codes.
    /// </summary>
    InvalidSslCertificatesPath = -1610547199,
    SslConnectError = -1610547192,
    InvalidPeerCertificate = -1610547198,
    InvalidUrl = -1610547197,
    CouldntResolveProxy = -1610547196,
    CouldntResolveHost = -1610547195,
    CouldntConnect = -1610547194,
    TooManyRedirects = -1610547193,
    ProxyConnectForbidden = -1610547191,
    ProxyConnectNoAuth = -1610547190,
    ProxyConnectOther = -1610547189,
    UnsupportedProtocol = -1610547188,
    /// <summary>
    /// Single sign-on failures use a separate range that counts up from SsoAuthFailed.
    /// </summary>
    SsoAuthFailed = -1605107711,
    SsoLogonSessionExpired = -1605107710,
    SsoPermissionDeniedByUser = -1605107709,
    SsoAuthProviderUnavailable = -1605107708,
    SsoAuthProviderError = -1605107707,
    SsoUnexpected = -1605107706,
    SsoMultiFactorAuthenticationRequired = -1605107705,
    SsoUnconfirmedEmail = -1605107704,
    /// <summary>
    /// The not-found codes under the names the masked-email requester (part 010) tests: the general
    /// not-found, the user (account) not-found and the device not-found codes above.
    /// </summary>
    UcpNotFoundError = NotFound,
    UcpNotFoundAccountException = UserNotFound,
    UcpNotFoundDeviceException = DeviceNotFound,
    UcpNotFoundUserException = UserNotFound,
    /// <summary>
    /// The codes the owner-waiting signed-binding requester (part 010) retries on: the account,
    /// or the owner of the licence, is not known yet.
    /// </summary>
    UcpUserUnknown = UserNotFound,
    UcpUserLicenseUnknown = LicenseOwnerIsUndefined
}
