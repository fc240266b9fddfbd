namespace NorveVia.Platform.NativeInterop.Eka.CoreXmpp {
  /// <summary>
  /// Describes possible service broker license processing state.
  /// </summary>
  public enum LicenseProcessingState : uint {
    /// <summary>
    /// Invalid state.
    /// </summary>
    Invalid = 0x0,

    /// <summary>
    /// License received and can be processed.
    /// </summary>
    LicenseReceived = 0x1,

    /// <summary>
    /// License has been rejected.
    /// </summary>
    LicenseProcessingRejected = 0x2,

    /// <summary>
    /// License processing has been started.
    /// </summary>
    LicenseProcessingStarted = 0x3,

    /// <summary>
    /// License processing has been cancelled.
    /// </summary>
    LicenseProcessingCancelled = 0x4,

    /// <summary>
    /// User interaction is in progress now.
    /// </summary>
    UserInteractionInProgress = 0x5,

    /// <summary>
    /// License has been declined.
    /// </summary>
    LicenseDeclined = 0x6,

    /// <summary>
    /// License activation failed, according to policy.
    /// </summary>
    LicenseActivationFailed = 0x7,

    /// <summary>
    /// License has been successfully activated.
    /// </summary>
    LicenseActivated = 0x8,
    AgreeWithLicenseAgreement = 9,
    Completed = 10,
    LicenseProcessingNotActivated = 11,
    LicenseRejected = 12,
    LicenseValidationCancelled = 13,
    LpCancelling = 14,
    Successed = 15,
    WaitingMigrationRequest = 16,
    LICENSEPROCESSING_LICENSEITEM_REQUEST = 17
  }
}
