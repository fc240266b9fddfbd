using NorveVia.Platform.NativeInterop.Eka.Bl.Licensing;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
    /// <summary>
    /// Every protection component the settings pages can show.
    /// </summary>
    public enum ProtectionComponentType
    {
        FileAntiVirus,
        WebAntiVirus,
        MailAntiVirus,
        ApplicationControl,
        SystemWatcher,
        Firewall,
        NetworkAttackBlocker,
        AntiBanner,
        SafeMoney,
        WebCam,
        DoNotTrack,
        AntiFingerprinting,
        PrivacyProtection,
        /// <summary>
        /// Promo entries stand for offers rather than working components.
        /// </summary>
        PrivacyCleanerPromo,
        PatchManagement,
        CompromisedAccounts,
        CompromisedPhoneNumbers,
        CompromisedBankCard,
        BadUsb,
        BehaviourDetection,
        Anticryptor,
        ExploitPrevention,
        AdaptiveAnomaliesControl,
        WebControl,
        DeviceControl,
        Amsi,
        RemediationEngine,
        EnterpriseApplicationControl,
        Ksn,
        CloudControl,

        /// <summary>
        /// Encryption components.
        /// </summary>
        FileEncryption,
        DiskEncryption,
        RemovableDiskEncryption,
        
        /// <summary>
        /// Detection and response components.
        /// </summary>
        AntiApt,
        Mdr,
        EdrOptimum,
        EdrCloud,
        EdrKata,
        SandBox,
        AntiPhishing,
        CompromisedAccountsPromo,

        /// <summary>
        /// The values are not given explicit numbers, so adding one in the middle shifts every
        /// later value; keep new entries at the end if the numbers are stored.
        /// </summary>
        LogInspector,
        RemoteControlDetection,
        FullDiskEncryption,
        WeakSettingsScan,
        KicsForNetworks,
        Ksvla,
        PlcInvestigate,
        PlcCheck,
        SystemIntegrityMonitor,
        Siem,
        Kuma,
        KumaAgent,
        Oval,
        CookieNoticeSelector,
        Ndr,
        CloudXdr,
        Cryptominers,
        Ransomware,
        PasswordManager,
        ManagementConsole,
        DataEncryption,
        // The KES protection components' other types (appended in the order their files name them; the
        // numbers are not stored anywhere here).
        FileLevelEncryption,
        IntrusionPrevention,
        KsvlaViisSettings,
        Sandbox,
        // The component whose status the settings list hides (ProtectionComponentViewModel); no value given: the
        // next free value.
        TransactionMonitoring
    }
}
