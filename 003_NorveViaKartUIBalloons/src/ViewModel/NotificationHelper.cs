/*
 * Turns a report record into the label/value rows shown under a balloon, choosing the rows by the
 * record's event id. Message-only events get one unlabeled row whose text is localized from the
 * event name. Other events cast the record to their own report subtype and read detection,
 * location, skipped-object or error-code data from it. Unlisted events produce no rows, and the
 * generic balloon view model later drops rows with empty values.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.KesMigration;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Platform.Balloons.ViewModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NorveVia.Kart.UI.Balloons.ViewModel
{
    /// <summary>
    /// All members are static, and they use the inherited Localize and LocalizeEnum helpers.
    /// </summary>
    public sealed class NotificationHelper : NotificationHelperBase
    {
        /// <summary>
        /// This lowercase scope is used for event texts and is spelled differently from the
        /// Balloons scope used for command titles.
        /// </summary>
        private const string BalloonScope = "balloons";

        public static IEnumerable<AdditionalField> GetAdditionalFields(ReportRecord notificationData)
        {
            // The raw id is cast without a check, so a number outside the enum reaches the default
            // arm and yields an empty array.
            KesNotifications eventId = (KesNotifications)notificationData.EventId;
            // Each multi-row arm wraps the cast record in a one-element array so query syntax can
            // name it, and Single then returns the one AdditionalField array. Each cast throws
            // InvalidCastException if the record is not the subtype its event implies. For
            // software reports, Location joins ThreatPath and ThreatName with Path.Combine, while
            // network threats show the remote host IP. KesInstallFailed converts its numeric
            // Result to ResultCode and localizes it in the Migration scope, and KartInstallFailed
            // shows Result as a plain error code.
            return eventId switch
            {
                KesNotifications.RebootOS or
                KesNotifications.PreviousEntityUninstallationFailed or
                KesNotifications.TerminateTask or
                KesNotifications.SoftwareUpdatesAvailable or
                KesNotifications.UnableToReadDrive or
                KesNotifications.MalwareScanCompleted or
                KesNotifications.InfectedFileTotallyNotCured or
                KesNotifications.InfectedFileNotCured or
                KesNotifications.InfectedFileNotCured_RestartRequired or
                KesNotifications.Connection_EmailDatabasesUpdContent or
                KesNotifications.KesUninstallFailed
                    => new AdditionalField[]
                    {
                    FieldFactory(string.Empty, Localize($"{eventId}", BalloonScope))
                    },

                KesNotifications.MalwareScanCompletedWithErrors or
                KesNotifications.MalwareScanCompletedDetect
                    => (from scanCompletedReport in new[] { (MalwareScanCompletedReport)notificationData }
                        select new AdditionalField[]
                        {
                        FieldFactory(string.Empty, Localize($"{eventId}", BalloonScope)),
                        FieldFactory("SkippedObjects", scanCompletedReport.SkippedObjects.ToString())
                        }).Single(),

                KesNotifications.MalwareScanDetect
                    => (from scanDetectReport in new[] { (MalwareScanDetectReport)notificationData }
                        select new AdditionalField[]
                        {
                        FieldFactory("Detected", scanDetectReport.Detect.ObjectName),
                        FieldFactory("Location", scanDetectReport.Detect.FilePath),
                        }).Single(),

                KesNotifications.RemediationFailed or
                KesNotifications.OutbreakFound or
                KesNotifications.LegitimateSoftwareBlocked or
                KesNotifications.SuspiciousModule_Blocked or
                KesNotifications.SuspiciousModule_CountryBlocked or
                KesNotifications.FileQuarantined
                    => (from swReport in new[] { (SwReport)notificationData }
                        select new AdditionalField[]
                        {
                        FieldFactory("Detected", swReport.VerdictName),
                        FieldFactory("Location", Path.Combine(swReport.ThreatPath, swReport.ThreatName)),
                        }).Single(),

                KesNotifications.NetworkThreat
                    => (from swReport in new[] { (SwReport)notificationData }
                        select new AdditionalField[]
                        {
                        FieldFactory("Detected", swReport.ThreatName),
                        FieldFactory("Location", swReport.RemoteInfo.HostIpAddress)
                        }).Single(),

                KesNotifications.KartEmail_SendFailed
                    => (from emailReport in new[] { (EmailReport)notificationData }
                        select new AdditionalField[]
                        {
                        FieldFactory(string.Empty, Localize(eventId.ToString(), BalloonScope)),
                        FieldFactory("ErrorCode", emailReport.ErrorCode.ToString())
                        }).Single(),

                KesNotifications.KesInstallFailed
                    => (from kesInstallFailedReport in new[] { (KesInstallFailedReport)notificationData }
                        let migrationResult = (ResultCode)kesInstallFailedReport.Result
                        select new AdditionalField[]
                        {
                        FieldFactory(string.Empty, LocalizeEnum(migrationResult, "Migration"))
                        }).Single(),

                KesNotifications.KartInstallFailed =>
                    (from kesInstallFailedReport in new[] { (KartInstallFailedReport)notificationData }
                     select new AdditionalField[]
                     {
                        FieldFactory("ErrorCode", kesInstallFailedReport.Result.ToString())
                     }).Single(),

                _ => Array.Empty<AdditionalField>()
            };
        }
    }
}
