/*
 * Exposes a SoftwareCleanerEvent as string properties for a report grid, with the columns in the
 * order the ColumnOrder attribute lists. Simple fields are passed through, while the event name,
 * product name, user type, error and task id go through the base class's localization helpers.
 * GetDescriptionInternal lists the property names used for the event's description. That list
 * includes Component, which is marked Ignored and is not in the column order.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SoftwareCleaner
{
    [LocalizationDefaultScope("Report_headers")]
    [ColumnOrder(
        nameof(LocalizedSoftwareCleanerEvent.TimestampDate),
        nameof(LocalizedSoftwareCleanerEvent.Name),
        nameof(LocalizedSoftwareCleanerEvent.Application),
        nameof(LocalizedSoftwareCleanerEvent.Version),
        nameof(LocalizedSoftwareCleanerEvent.Vendor),
        nameof(LocalizedSoftwareCleanerEvent.ApplicationFullPath),
        nameof(LocalizedSoftwareCleanerEvent.NumberOfChangedParameters),
        nameof(LocalizedSoftwareCleanerEvent.PupwareDomain),
        nameof(LocalizedSoftwareCleanerEvent.User),
        nameof(LocalizedSoftwareCleanerEvent.UserType),
        nameof(LocalizedSoftwareCleanerEvent.Error)
    )]
    public sealed class LocalizedSoftwareCleanerEvent : LocalizedEvent<SoftwareCleanerEvent>
    {
        public string Name => this.LocalizeEventName();

        public string NumberOfChangedParameters => this.SourceEvent.NumberOfChangedParameters.ToString();

        /// <summary>
        /// A null AppDirectory gives an empty string, so no join is attempted; otherwise the
        /// directory and AppName are joined with LongPath.Combine.
        /// </summary>
        public string ApplicationFullPath
            => this.SourceEvent.AppDirectory == null ? "" : LongPath.Combine(this.SourceEvent.AppDirectory, this.SourceEvent.AppName);

        public string PupwareDomain => this.SourceEvent.Domain;

        public string Application => this.LocalizeProductName();

        public string Version => this.SourceEvent.ProductVersion;

        public string Vendor => this.SourceEvent.Vendor;

        public string User => this.SourceEvent.UserName;

        public string UserType => this.LocalizeToUserType(this.SourceEvent.UserType);

        public string Error => this.LocalizeSystemError(this.SourceEvent.Error);

        [Ignored]
        public string Component => this.LocalizeTaskId(this.SourceEvent.TaskId);

        protected override IEnumerable<string> GetDescriptionInternal()
            => new[] { nameof(Name), nameof(Component), nameof(Application), nameof(Version), nameof(Vendor), nameof(ApplicationFullPath), nameof(NumberOfChangedParameters), nameof(PupwareDomain), nameof(User), nameof(UserType) };

        private string LocalizeEventName()
        {
            var event_property = this.SourceEvent;

            // A missing source event gives an empty name rather than a failed lookup.
            if (event_property == null)
                return "";

            // The comparison is strict, so Pupware_First itself falls through to the EventType
            // lookup below. Higher ids are localized by id, and a crashed task gets its own
            // dedicated string.
            if (event_property.KisEventId > KisNotifications.Pupware_First)
            {
                return event_property.KisEventId switch
                {
                    KisNotifications.Kisclrmv_Notification_TaskCrashed =>
                        this.Localize("DetailedReportsPupware", "PupwareDetails_TaskCantBeExecuted"),
                    _ =>
                        this.LocalizeEnum(
                            ReportLocFiles.EventIdLocalizationFile,
                            event_property.KisEventId)
                };
            }

            // For ids at or below Pupware_First, the key is built from the "PupwareDetails_"
            // prefix and EventType, with SnapshotId passed as a named argument.
            return this.LocalizeEnum(ReportLocFiles.DetailedReportsPupwareFile, "PupwareDetails_",
                event_property.EventType, "SnapshotId", event_property.SnapshotId.ToString());
        }

        private string LocalizeProductName()
        {
            // Unlike LocalizeEventName, this does not check SourceEvent for null. For the
            // anti-theft id the AppName is shown in place of the ProductName.
            return SourceEvent.KisEventId switch
            {
                KisNotifications.Rsselfprotect_Iom_Cts_AntiThelft => SourceEvent.AppName,
                _ => SourceEvent.ProductName
            };
        }
    }
}
