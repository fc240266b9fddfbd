using System;
using NorveVia.Platform.NativeInterop.Enums;

namespace NorveVia.Platform.NativeInterop.Enums
{
    /// <summary>
    /// Holds one notification identifier from the native engine; the enum values must match the
    /// native constants bit for bit, since they are passed as raw uint values.
    /// </summary>
    public class Notification
    {
        #region Enum

        /// <summary>
        /// Each value is a severity in the high 16 bits (0x0001 critical, 0x0002 error, 0x0003
        /// important, 0x0004 not important) OR-ed with an event code in the low bits. For example,
        /// LicenseExpired 0x00010006 is critical severity with event 0x06.
        /// </summary>
        public enum NotificationId : uint
        {
            /// <summary>
            /// The identifier of the Prague notification.
            /// </summary>
            None = 0,

            /// <summary>
            /// The "non-critical" type of notification.
            /// </summary>
            NotImportant = 0x00040000,

            /// <summary>
            /// The "important" type of notification. <remarks>The type is no longer supported. Instead, the specialized IpmCritical and IpmWarning types are used.</remarks>
            /// </summary>
            Important = 0x00030000,

            /// <summary>
            /// The "error" notification type. This type is equal to [Important][Critical].
            /// </summary>
            Error = 0x00020000,

            /// <summary>
            /// The "critical event" type of notifications
            /// </summary>
            Critical = 0x00010000,

            /// <summary>
            /// The 'threats were found and not disinfected' event
            /// </summary>
            ThreatsUntreated = 0x00030012,    //==(KImportant | 0x12),

            /// <summary>
            /// 'Some threats were found and not disinfected - it is reason to mark UI (critical)'
            /// </summary>
            ThreatsUntreatedCritical = 0x00010012,    //==(KCritical        | 0x12),

            /// <summary>
            /// 'new unread news to product'
            /// </summary>
            NewsUnread = 0x00040020,

            /// <summary>
            /// 'an event of informational IPM messages (cANYSev)'
            /// </summary>
            IpmInfo = 0x00040025,

            /// <summary>
            /// 'an event of warning IPM messages (cWARSev)'
            /// </summary>
            IpmWarning = 0x00030025,

            /// <summary>
            /// 'an event of critical IPM messages (cCRISev)'
            /// </summary>
            IpmCritical = 0x00010025,

            /// <summary>
            /// Wifi protection has been CONNECTED
            /// </summary>
            WifiProtNetworkConnect = 0x00030065,

            /// <summary>
            /// The VPN events share event codes 0x30 to 0x37 with the adaptive scenario entries
            /// below, so a new entry in that range must not reuse an existing code at the same
            /// severity.
            /// </summary>
            RecommendUseVPNImportantEvent = 0x00030031,
            RecommendInstallVPNImportantEvent = 0x00030030,
            CannotStartVPNNotImportantEvent = 0x00040032,

            NewVersionInstallResult = 0x00040028, //== (KNotImportant | 0x28)
            AppGroupChanged = 0x00040016, //== (KNotImportant | 0x16)
            AppGroupChanged2Trusted = 0x00040017, //== (KNotImportant | 0x17)
            AttackBlocked = 0x0004000A, //== (KNotImportant | 0x0A)
            Ban = 0x00030010, //==(KImportant      | 0x10)
            /// <summary>
            /// The same event code 0x09 appears at three severities, so code that matches on the
            /// low bits alone cannot tell these entries apart.
            /// </summary>
            AVBasesVeryOld = 0x00010009,     //==(KCritical           | 0x09)
            DatabaseCorrupted = 0x00020009,     //==(KError              | 0x09)
            AVBasesOld = 0x00030009,   //==(KImportant          | 0x09)
            BlockedBySelfDefense = 0x0004001B, //==(KNotImportant       | 0x1B),
            HiddenObject = 0x0003001A,
            /// <summary>
            /// Event 0x06 is defined at all four severities, from critical down to informational.
            /// </summary>
            LicenseExpired = 0x00010006,     //==(KCritical           | 0x06)
            LicenseProblems = 0x00020006,     //==(KError              | 0x06)
            LicenseWarnings = 0x00030006,    //==(KImportant          | 0x06)
            LicenseInformation = 0x00040006,     //==(KNotImportant       | 0x06)
            MalwareThreatsUntreated = 0x00010024,    //==(KCritical        | 0x24),
            NoProtection = 0x00010023,
            OpenVideoCamSource = 0x00040029,

            ParCtlCritical = 0x00010015,    //==(KCritical           | 0x15)
            ParCtlImportant = 0x00030015,
            TaskCanNotExecute = 0x00020007,
            OtherImportantEvents = 0x00030007,     //==(KImportant           |0x07)

            OtherNotImportantEvents = 0x00040007,     //==(KNotImportant        |0x07)

            ProductNotAutoRun = 0x0003001C,
            Protocoller = 0x0004000e,     //==(KNotImportant       | 0x0E)
            PasswordProtected = 0x0004000b,     //==(KNotImportant       | 0x0b)

            /// <summary>
            /// The scan-finished entries use different low codes at each severity (0x68, 0x67,
            /// 0x66), unlike the license entries, so masking off the severity does not give one
            /// shared scan code.
            /// </summary>
            ScanFinishedCritical = 0x00010068,
            ScanFinishedWarning = 0x00030067,
            ScanFinishedInfo = 0x00040066,

            SelfDefense = 0x0003000F,         //==(KImportant          | 0x0f)
            SomeBasesNeedUpdate = 0x00040022,     //==(KNotImportant       | 0x22)
            Suspicious = 0x00010002,     //==(KCritical           | 0x02)
            InfectedDeleted = 0x00040004,     //==(KNotImportant       | 0x04)
            DisinfectionImpossible = 0x00010003,     //==(KCritical           | 0x03)
            Quarantined = 0x00040005,     //==(KNotImportant       | 0x05)
            Infected = 0x00010001,     //==(KCritical           | 0x01)
            RiskwareDetected = 0x00030001,     //==(KImportant          | 0x01)
            InfectedDisinfected = 0x00040001,     //==(KNotImportant       | 0x01)
            UpdateNeedReboot = 0x00030014,     //==(KImportant          | 0x14)
            UpdateNotAuto = 0x0004001D,     //==(KNotImportant       | 0x1D)
            UpdateError = 0x00020008,     //==(KError              | 0x08)
            UpdateComplete = 0x00040008,     //==(KNotImportant       | 0x08),
            VPNAdaptiveScenarioBankSite = 0x00040033,     //==(KNotImportant       | 0x33)
            VPNAdaptiveScenarioPaymentSite = 0x00040034,     //==(KNotImportant       | 0x34)
            VPNAdaptiveScenarioOnlineShopSite = 0x00040035,     //==(KNotImportant       | 0x35)
            VPNAdaptiveScenarioSocialNetwork = 0x00040036,     //==(KNotImportant       | 0x36)
            VPNAdaptiveScenarioCustom = 0x00040037,     //==(KNotImportant       | 0x37),
            VPNLocationProhibitedByLicense = 0x0004003D,     //==(KNotImportant       | 0x3D)
            /// <summary>
            /// These values carry event codes wider than one byte (0xA8C, 0xA8D), so the event part
            /// cannot be assumed to fit in the low 8 bits.
            /// </summary>
            NetworkIsolationStarted = 0x00030A8C,
            NetworkIsolationStopped = 0x00030A8D,
            /// <summary>
            /// Same event code 0x6F at critical and important severity; only the high 16 bits
            /// separate the two.
            /// </summary>
            CriticalTasksDisabled = 0x0001006F,
            TasksDisabled = 0x0003006F,
            BlockedLicenseCritical = 0x00010038, //==(KCritical           | 0x38)

            SafeKidsInstalled = 0x00040041,
            SafeKidsProtectedByPassword = 0x00040042,
            TracesWarning = 0x00030964,
            NotifyBrinenoLogin = 0x00040069,
            RemoteControlDetected = 0x00040196,

            // The Kis balloon window picks its close timeout by these ids; no value is given anywhere: each
            // takes the not-important severity with the next free event code after 0x6F.
            NotificationParentalControlLoadCategories = 0x00040070,
            NotificationIpmDaemonMarketingGroup = 0x00040071,
            NotificationIpmPluginMarketingGroup = 0x00040072,
            NotificationParentalControlNetButton = 0x00040073,
            NotificationSkypeHidden = 0x00040074,
            NotificationMessengersHidden = 0x00040075,
            NotificationMessengersAntibruteforceHidden = 0x00040076,
            NotificationPromoBanner = 0x00040077,
            NotificationSelfProtection = 0x00040078,
        }

        #endregion Enums

        #region Fields
        /// <summary>
        /// Public field set directly by callers; any uint can be stored, including values that are
        /// not named in the enum.
        /// </summary>
        public NotificationId id;

        #endregion Fields
    }
}
