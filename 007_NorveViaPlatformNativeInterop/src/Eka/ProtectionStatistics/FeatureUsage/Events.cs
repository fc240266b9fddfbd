using System;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// Values cross the native boundary as uint, so members keep their implicit order from 0 and
    /// new ones go only at the end.
    /// </summary>
    public enum AlertSeverity : uint
    {
        Low,
        Medium,
        High
    }

    /// <summary>
    /// Numbering is implicit from Unknown = 0, so inserting or reordering members changes the value
    /// sent to native code.
    /// </summary>
    public enum ChatScenarioType : uint
    {
        Unknown,
        ActivateLicense,
        ActivateLicenseForMigration,
        ReplaceActiveLicense,
        ActivateCodeFromUcp,
        AddCodeToMyK,
        RefreshActiveLicense,
        DeleteActiveLicense,
        DelayedRegistration,
        SignInStartupScenario,
        ActivationCodeStartupScenario,
        AuthorizedStartupScenario,
        FreeStartupScenario,
        TrialStartupScenario,
        ForceReplaceLicense,
        ForceRenewLicense,
        NoActiveLicense,
        ChooseLicenseFromLicenseManager,
        StartInProductPurchasing,
        LicenseBecameAccountBased,
        TransformFreeTier,
        Tfu,
        Onboarding,
        UcpConnection,
        ActivateLicenseFromSellScreen,
        ActivateLicenseFromTest,
        LicenseTypeChangedToSubscription,
        MigrationBeforeActivatePreinstalled,
        DisconnectMyK,
        TrialOptOutStartupScenario,
        ReceiveCodeFromUcp,
        ActivateFromThankPage,
        ShareLink,
        ShareLinkStartupScenario,
        ActivationSuccessful,
        ActivateReservedPortalLicense,
        DowngradeTrialToFree
    }

    public enum EventAction : uint
    {
        Shown,
        Action,
        SwitchedOn,
        SwitchedOff,
        Started,
        Finished,
        Stopped,
        Set,
        IpmAction,
        Paused,
        Resumed,
        BrowseBack,
        Apply,
        Closed,
        ErrorShown,
        ErrorClosed,
        Clicked,
        TickVpn,
        UntickVpn,
        FeatureClick,
        ShowSlide,
        ManualVpnConnection,
        UnsafeWiFiManualVpnConnection,
        SizeChanged,
        Tick,
        UnTick,
        Aggregation,
        DeviceBlocked,
        DeviceUnblocked,
        DeviceLocated,
        // The actions below are the names the UI's statistics code uses; their values continue after
        // DeviceLocated (30 on).
        None,
        Show,
        Hide,
        Click,
        HandlerCallComplete,
        Toasts_Shown,
        Toasts_Click,
        Settings_Apply,
        Settings_SwitchedOn,
        Settings_SwitchedOff,
        View_WindowShown,
        View_SellScreenAction,
        View_ChatClosed,
        View_NotificationAdvanceEnableChanged,
        FocusedModeActivate,
        DriveStatusChanged,
        ProtectionSwitchOn,
        ProtectionSwitchOff,
        SetSchedule,
        UcpConnectionSuccess,
        SettingsChanged,
        SettingsChangedStatus,
        SettingsChangedValue,
        EA_NDT_BALLOON,
        Close,
        SpecifyEventAction,
        UserClicked,
        // A dialog's yes button (the statistics' enum and protocol setting events, the VPN statement's accept).
        Click_Yes,
        // Forward page navigation (the statistics handler's page events; going back is BrowseBack).
        AdvanceToNextPage,
        // A chat form shown (the captcha challenge's shown and error events).
        FormShown,
        // The extend-offer content's shown event: the next free value.
        Logging,
        // The home network page's shown event (BaseNetworkHdpViewModel): the next free value.
        ViewEnd,
        // The ZALSALIO promo notification's shown event (its show way): the next free value.
        Way1,
        // The Ksde region rows' connect event and the favourite toggle's two events: the next free values.
        Connected,
        SelectFavoriteLocation,
        DeselectFavoriteLocation,
        // The process tree's context menu viewed event: the next free value.
        Viewed,
        // The application list's context menu event: the next free value.
        Detected,
        // The Ksde streaming region page's connect event: the next free value.
        VpnOptimalConnect,
        // The share-protection page's link and QR-code shown events: the next free value.
        FunctionalEvent3,
        // The news page's IPM action event: the next free value.
        StartScenario,
        /// <summary>
        /// Pinned to 71, one past StartScenario (70), so adding a member before it makes it collide
        /// with this guard; raise the guard with every new member.
        /// </summary>
        LastItemEnumConverterGuard = 71,
    }

    public enum EventGroup : uint
    {
        Alert,
        Balloon,
        Toast,
        MessageBox,
        ProductWindow,
        Protection,
        ScanTask,
        ScanSchedule,
        Click,
        Onboarding,
        WelcomeTour,
        Settings,
        SetupWindow,
        CheckBox,
        Button,
        URL,
        IncompatibleSoftware,
        UpdateTask,
        CustomizedButton,
        AdaptiveOn,
        Statistics,
        SpecialAlert,
        FavoriteLoc,
        WhatsNew,
        Widget,
        CustomDNS,
        LocationCategories,
        AntiTracking,
        AntiBanner,
        DoubleVPN,
        SignInOptions,
        SignUpOptions,
        Silent,
        // The groups below are the names the UI's statistics code uses; their values continue after
        // Silent (33 on).
        Feature,
        StandardOperations,
        Notifications,
        System,
        Urgent,
        Toasts,
        Tasks,
        SystemEvents,
        FocusedMode,
        Clicks,
        ProtectionSwitch,
        Action,
        Unknown,
        GarratraWindow,
        EG_NOTIFICATIONS_KNA,
        Message,
        MediaDevice,
        // The reserved (portal) licence notifications' groups: the next free values.
        GroupSubscrPortal,
        ReservedLicense,
        // The Ksde statistics' favourite-location revert and window-shown events' groups: the next free values.
        Revert,
        Window,
        // The statistics handler's page navigation events' group: the next free value.
        Page,
        // The webcam/microphone usage notification's interaction events' group: the next free value.
        WebcamMicNotificationInteractionGroup,
        // The extend-offer content's shown event's group: the next free value.
        ViewProtectionSettings,
        // The IPM notification's and the mid-term licence promo panel's shown events' groups: the next free values.
        IpmNotification,
        ProductMessage,
        // The home network page's shown event's group (BaseNetworkHdpViewModel): the next free value.
        ContentWindow,
        // The ZALSALIO promo notification's shown event's group: the next free value.
        FreemiumConversion,
        // The file shredder's usage event's group (FileShredderViewModel): the next free value.
        IsROnUsage,
        // The Ksde region rows' connect events' groups (optimal and double VPN): the next free values.
        ServiceVpn,
        ServiceDoubleVpn,
        // The process tree's context menu viewed event's group: the next free value.
        Menu,
        // The application list's context menu event's group: the next free value.
        Interface,
        // The Ksde streaming region page's connect event's group: the next free value.
        Garratra,
        // The share-protection page's shown events' group: the next free value.
        ProtectionSharing,
        // The end-of-licence window's, the message box's and the news page's IPM events' group: the next free value.
        Ipm,
        // The mid-term promo bar's shown event's group: the next free value.
        Promotion,
        // The Kis main menu's promo item's shown event's group (as GarratraWindow for Ksde): the next free value.
        KisMainWindow,
        // The Who Calls promo notification's shown event's group (WhoCallsPromoNotificationViewModel): the next free value.
        Common,
        // The retail-to-subscription profile panel's IPM shown event's group (RetailToSubscriptionProfilePanelViewModel): the next free value.
        Network,
        /// <summary>
        /// Implicit value 73, one past Network; it stays last so it always counts the real groups.
        /// </summary>
        LastItemEnumConverterGuard
    }

    public enum HdpStatusOfDetectedRouter : uint
    {
        Yes,
        No,
        NotApplicable,
    }

    public enum InitiatorType : uint
    {
        /// <summary>
        /// The gap from 8 to 0x3E9 (1001) is fixed by the native side; keep the explicit hex values
        /// when adding entries.
        /// </summary>
        Unknown = 0x0,
        User = 0x1,
        Product = 0x2,
        Console = 0x3,
        Admin = 0x4,
        ServiceManager = 0x5,
        TaskManager = 0x6,
        Scheduler = 0x7,
        TaskItself = 0x8,
        ScanTaskManager = 0x3E9,
        Onboarding = 0x3EA,
    }

    public enum ProtectionSwitchSource : uint
    {
        Tray,
        GeneralSettings,
        NotificationCenter
    }

    public enum ScanType : uint
    {
        Full,
        Quick,
        Selective,
        ExternalDevice
    }

    public enum ScheduleScanType : uint
    {
        FullScan,
        QuickScan,
    }

    public enum ThreatsDetectType : uint
    {
        NoThreats,
        Threats,
    }

    public enum UpdateTaskSuccessType : uint
    {
        Yes,
        No,
    }
}
