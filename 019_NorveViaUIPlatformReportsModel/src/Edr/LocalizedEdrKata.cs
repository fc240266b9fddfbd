/*
 * Localizes EdrKataEvent records for reports. It extends the shared Edr columns with IpAddress and
 * with a Description mapped from the event's Reason. GetDescriptionInternal handles ToolStatus
 * through the profile fields and WebProtectorAccess with its own short list, and passes every
 * other event type to the base class.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Reports.KataConnector;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.EDR.KATA;

namespace NorveVia.UI.Platform.Reports.Model.Edr
{
    [ColumnOrder(
        "TimestampDate",
        "Name",
        "ApplicationName",
        "ApplicationPath",
        "Component",
        "IpAddress",
        "Description",
        "ObjectPath",
        "User",
        "UserType",
        "Result",
        "DecisionReason",
        "ObjectSkipResponseReason")]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedEdrKata : LocalizedEdrCommon<EdrKataEvent>
    {
        /// <summary>
        /// IpAddress is passed through as stored, with no formatting.
        /// </summary>
        public string IpAddress => SourceEvent.IpAddress;

        public string Description => LocalizeDescription();

        protected override IEnumerable<string> GetDescriptionInternal()
        {
            switch (SourceEvent.EventType)
            {
                case EdrEventType.ToolStatus:
                    var profileStatusDescriptionFields = GetProfileDescriptionFields(this);

                    // EventId 218 appends extra fields only for TaskId Edr or Properties; any
                    // other task ID, and any other EventId, returns the profile fields alone.
                    // Union keeps the profile order and skips names already present.
                    if (SourceEvent.EventId == 218)
                    {
                        switch (SourceEvent.TaskId)
                        {
                            case Bl.Common.TaskId.Edr:
                                return profileStatusDescriptionFields.Union(new[] { nameof(IsolationDuration), nameof(RulesChanged) }).ToArray();
                            case Bl.Common.TaskId.Properties:
                                return profileStatusDescriptionFields.Union(new[] { nameof(BlockedObjectsChanged), nameof(OptionsMode) }).ToArray();
                        }
                    }

                    return profileStatusDescriptionFields;

                case EdrEventType.WebProtectorAccess:
                    return new[]
                    {
                        nameof(Name),
                        nameof(Component),
                        nameof(IpAddress),
                        nameof(Description)
                    };

                default:
                    return base.GetDescriptionInternal();
            }
        }

        /// <summary>
        /// Maps each handled Reason to a string from the Reports_EdrKata resource scope and maps
        /// null to an empty string. Any other Reason value reaches the throw, so reading
        /// Description raises UnexpectedValueException for any Reason value that has no case here.
        /// </summary>
        private string LocalizeDescription()
        {
            switch (SourceEvent.Reason)
            {
                case Reason.Unspecified:
                    return LocalizedResourcesProvider.GetResourceString("Unspecified", "Reports_EdrKata");
                case Reason.ClientCertificateDecryptFailed:
                    return LocalizedResourcesProvider.GetResourceString("ClientCertificateDecryptFailed", "Reports_EdrKata");

                case null:
                    return string.Empty;
            }

            throw new UnexpectedValueException(SourceEvent.Reason);
        }
    }
}
