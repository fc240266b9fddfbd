namespace NorveVia.UI.Core.Times
{
    /// <summary>
    /// Values are implicit and run on across the section comments, so inserting a member anywhere
    /// renumbers everything after it.
    /// </summary>
    public enum TimeId 
    {
        // --------- Generic ---------
        AsyncRequestPendDuration,
        AsyncRequestPendInterval,

        // --------- Session ---------
        SessionIdCacheLifeTime,

        // --------- Notifications ---------
        NotificationsProviderDelayInterval,

        // --------- Notification Center ---------
        NotificationCenterNotificationsUpdateInterval,

        // --------- Wifi Analyzer ---------
        WifiAnalyzerRefreshingInterval,
        WifiAnalyzerTileRefreshingInterval,

        // --------- Search -----------
        SearchInProductGroupingDelay,

        // --------- IPM ---------
        AsyncIpmRequestPendDuration,

        // --------- UCP ---------
        GetUcpOwnerIdDelayInterval,

        // --------- Settings ---------
        SettingsSavedNotificationTimeout,
        DriveListRefreshingInterval,
        BackupStorageInfoRefreshingInterval,
        RemoteStorageInfoRefreshingInterval,
        LocalStorageInfoRefreshingInterval,
        LastEditedBackupDraftRefreshingInterval,
        BackupCheckDataForRestoreRefreshingInterval,
        CheckPasswordValidationRefreshingInterval,
        BackupTileNotification,
        BackupTileUpdate,

        // --------- Protection Score ---------
        ProtectionScoreStateChangedDelayInterval,

        // --------- Webcam Access Widget ---------
        MultimediaDeviceNotDetectedNotificationInterval,
        WebcamAccessWidgetMinimalDisplayInterval,

        /// <summary>
        /// Members from here down sit under no section comment, but they share the same running
        /// numbering.
        /// </summary>
        IntervalBeforeCloseApplicationWidget,
        CloseApplicationWidgetDisplayInterval,

        HCaptchaApiLoadTimeout,
        
        KeyboardAuthDelay,
        KeyboardAuthInputDelay,

        TotalScan,
        TotalScanTaskCheckDelay,
        TotalScanCheckNetworkSearchDelay,
        ResendAuthCodeTimeout,

        KartRegistrationFormLoadTimeout,
        KartRegistrationFormLoadTimeoutLong,

        LicenseOwnerRequestDelay,
        AntiTheftEnablingMinPeriod,

        /// <summary>
        /// This is the last member; adding new ones after it leaves the existing numbers unchanged.
        /// </summary>
        SpeedUpComputerResetTimeout,

        /// <summary>
        /// The polling period of statistics that are read again at a fixed rate (the drive list of backup).
        /// </summary>
        StatisticsUpdateLinearInterval = SpeedUpComputerResetTimeout + 1,

        /// <summary>
        /// The pause a check step waits after the user's action before it looks at its state again.
        /// </summary>
        UserActionDelay = StatisticsUpdateLinearInterval + 1,
    }
}
