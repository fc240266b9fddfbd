/*
 * Names services as an int enum. Only VirtualKeyboard has an explicit value, 0, and each later
 * member is one more than the member before it. For example, AntiVirusService is 2 and
 * IpmMultiUserPersistent is 29, so inserting or reordering members shifts every later value.
 */
namespace NorveVia.Platform.NativeInterop.Eka
{
    public enum ServiceName
    {
        VirtualKeyboard = 0,
        Updater,
        AntiVirusService,
        TrafficMonitor,
        ThreatsDisinfectorService,
        TcpInterceptor,
        ExcludeManager,
        ProxySettingsService,
        SystemWatcher,
        ScriptInjector ,
        VpnAdaptiveLogic,
        DuplicatePasswordControlLogic,
        ChildDetectionLogic,
        EvcDomains,
        AutoExcludes,
        NotificationSettings,
        SystemStoreConnector,
        PasswordPolicySettings,
        DnsInterceptor,
        ErrorReportingLogic,
        Report,
        PerformanceMonitorService,
        IpmUserPreferencesPersistentStorageLogic,
        UserNotificationLogic,
        QuickStartupNotificationLogic,
        DiskSpaceNotificationLogic,
        UnwantedProductScan,
        AntiTheftLogic,
        EkaObjectScannerService,
        IpmMultiUserPersistent,
    };
}
