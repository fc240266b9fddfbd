/*
 * Wraps an anti-spam event (SourceEvent) as a report-grid row whose properties return display
 * strings. Every getter reads SourceEvent again on each access, so nothing is cached. ColumnOrder
 * lists the visible columns in order, and the properties marked Ignored are left out of that list.
 * GetDescriptionInternal and LocalizeReason both switch on the event type. The first picks which
 * property names describe the event, and the second builds the text returned by Result.
 */
using System;
using System.Collections.Generic;


using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.Antispam
{
    /// <summary>
    /// Локализованное событие антиспама
    /// </summary>
    [ColumnOrder(new[]
    {
        nameof(TimestampDate),
        nameof(Name),
        nameof(Result),
        nameof(Url),
        nameof(Sender),
        nameof(Subject),
        nameof(DetectedPhrases),
        nameof(ApplicationName),
        nameof(ApplicationPid),
        nameof(User),
        nameof(UserType),
        nameof(ApplicationPath),
        nameof(MessageId),
    })]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedAntispamEvent :
        LocalizedKisEvent<AntispamEvent>,
        ILocalizedProfileEvent
    {
        #region Properties

        /// <inheritdoc />
        public string ApplicationName
        {
            // The application id and the raw name both go to the base helper, so the displayed
            // name can come from either value.
            get { return LocalizeApplicationName(SourceEvent.ApplicationAppid, SourceEvent.ApplicationName); }
        }

        /// <inheritdoc />
        public string ApplicationPath
        {
            get { return LocalizeApplicationPath(SourceEvent.ApplicationAppid, SourceEvent.ApplicationDirectory); }
        }

        /// <inheritdoc />
        public string ApplicationPid
        {
            get { return LocPid(SourceEvent.ApplicationPid); }
        }

        /// <inheritdoc />
        public string User
        {
            get { return SourceEvent.UserName; }
        }

        /// <inheritdoc />
        public string UserType
        {
            get { return LocalizeToUserType(SourceEvent.UserType); }
        }

        /// <inheritdoc />
        public string Url
        {
            get { return SourceEvent.Url; }
        }

        /// <inheritdoc />
        public string MessageId
        {
            get { return SourceEvent.MessageId; }
        }

        /// <inheritdoc />
        public string Sender
        {
            get { return SourceEvent.Sender; }
        }

        /// <inheritdoc />
        public string Subject
        {
            get { return SourceEvent.Subject; }
        }

        /// <inheritdoc />
        public string DetectedPhrases
        {
            get { return SourceEvent.DetectedPhrases; }
        }

        /// <inheritdoc />
        public string Result
        {
            // Result is not a field of the source event; its text depends on the event type and
            // comes from LocalizeReason.
            get { return LocalizeReason(); }
        }

        /// <inheritdoc />
        [Ignored]
        public string DecisionReason
        {
            get { return LocalizeToDecisionReason(SourceEvent.DecisionReason); }
        }

        /// <inheritdoc />
        [Ignored]
        public string Error
        {
            get { return LocalizeSystemError(SourceEvent.Error); }
        }

        /// <inheritdoc />
        [Ignored]
        public string Application
        {
            get { return LocalizeApplication(SourceEvent.ApplicationAppid, SourceEvent.ApplicationDescription); }
        }

        /// <inheritdoc />
        [Ignored]
        public string Component
        {
            get { return LocalizeTaskId(SourceEvent.TaskId); }
        }

        /// <summary>
        /// Категория
        /// </summary>
        [Ignored]
        public string Category
        {
            // The lookup uses the anti-spam report localization file, with the property name
            // "Category" as the key prefix for the enum value.
            get { return LocalizeEnum(ReportLocFiles.DetailedReportsAntiSpamFile, nameof(Category), SourceEvent.Category); }
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        protected override IEnumerable<string> GetDescriptionInternal()
        {
            // Every returned name comes from nameof on this class, so renaming a property keeps
            // the list valid; the names appear in the order given here.
            switch ( SourceEvent.Type )
            {
                case AntispamEventType.Profile:
                {
                    // Profile events use the shared profile field set, which is computed from this
                    // instance.
                    return GetProfileDescriptionFields(this);
                }
                // Both URL query types fall through to one field set, the only set here that
                // includes Url.
                case AntispamEventType.QueryUrlKsn:
                case AntispamEventType.QueryUrlPhishingDb:
                {
                    return new[] {
                        nameof(Name),
                        nameof(Result),
                        nameof(Component),
                        nameof(Url),
                        nameof(ApplicationName),
                        nameof(ApplicationPath),
                    };
                }
                // Statistical analysis adds the message details: Category, MessageId,
                // DetectedPhrases, Sender and Subject.
                case AntispamEventType.StatisticalAnalysis:
                {
                    return new[] {
                        nameof(Name),
                        nameof(Result),
                        nameof(Category),
                        nameof(Component),
                        nameof(ApplicationName),
                        nameof(ApplicationPath),
                        nameof(MessageId),
                        nameof(DetectedPhrases),
                        nameof(Sender),
                        nameof(Subject),
                    };
                }
                // Any other event type gets the base set, with no URL or message fields.
                default:
                {
                    return new[] {
                        nameof(Name),
                        nameof(Result),
                        nameof(Component),
                        nameof(ApplicationName),
                        nameof(ApplicationPath),
                    };
                }
            }
        }

        /// <summary>
        /// Причина срабатывания события
        /// </summary>
        private string LocalizeReason()
        {
            // The cases match those in GetDescriptionInternal.
            switch ( SourceEvent.Type )
            {
                case AntispamEventType.Profile:
                {
                    return LocalizeVerdict(SourceEvent.Verdict);
                }
                case AntispamEventType.QueryUrlKsn:
                {
                    // The key is built by concatenation: Ksn maps to "KSN", giving
                    // "DecisionReasonKSN". Any other value uses its enum name, so a value named X
                    // gives "DecisionReasonX", and renaming an enum member changes the key.
                    var reasonType = SourceEvent.MalwareDetectType == MalwareDetectType.Ksn ? "KSN" : $"{SourceEvent.MalwareDetectType}";
                    return Localize("DetailedReport", "DecisionReason" + reasonType);
                }
                case AntispamEventType.QueryUrlPhishingDb:
                {
                    // This case follows the same key scheme as the KSN query but reads
                    // PhishingDetectType instead of MalwareDetectType.
                    var reasonType = SourceEvent.PhishingDetectType == PhishingDetectType.Ksn ? "KSN" : $"{SourceEvent.PhishingDetectType}";
                    return Localize("DetailedReport", "DecisionReason" + reasonType);
                }
                case AntispamEventType.StatisticalAnalysis:
                {
                    // The algorithm value is localized with the "Algo_Antispam" prefix from the
                    // anti-spam localization file.
                    return LocalizeEnum(ReportLocFiles.DetailedReportsAntiSpamFile, "Algo_Antispam", SourceEvent.Algorithm);
                }
                default:
                {
                    // Unknown types give an empty Result rather than null.
                    return "";
                }
            }
        }
        #endregion
    }
}
