/*
 * Wraps a RaVpnEvent as report columns. Optional values produce an empty string instead of
 * localized text, and the description list is fixed.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.Platform.NativeInterop.Eka.RaVpnClient;

namespace NorveVia.UI.Platform.Reports.Model.Kes.RaVpnProtection
{
    [LocalizationDefaultScope(ScopeId = ScopeId.ReportHeaders)]
    [ColumnOrder(
        nameof(TimestampDate),
        nameof(Name),
        nameof(Reason),
        nameof(ServerTitle),
        nameof(ServerAddress),
        nameof(User),
        nameof(UserType)
    )]
    public sealed class LocalizedRaVpnEvent : LocalizedKesEvent<RaVpnEvent>
    {
        /// <summary>
        /// A null Reason yields an empty string and is never passed to LocalizeEnum.
        /// </summary>
        public string Reason => SourceEvent.Reason is {} reason 
            ? LocalizeEnum<ConnectionStateReason>(ReportLocFiles.RaVpnEventFile, reason)
            : string.Empty;
        public string ServerTitle => SourceEvent.ServerTitle;
        public string ServerAddress => SourceEvent.ServerAddress;
        public string User => SourceEvent.UserName;
        /// <summary>
        /// A UserType equal to its type's default value yields an empty string rather than a
        /// localized name.
        /// </summary>
        public string UserType => SourceEvent.UserType == default
            ? string.Empty
            : LocalizeToUserType(SourceEvent.UserType);

        /// <summary>
        /// Returns the same seven names for every event without consulting the base list. Unlike
        /// the other event classes, TimestampDate is one of them.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal()
        {
            return new[]
            {
                "Name",
                "Reason",
                nameof(TimestampDate),
                nameof(ServerTitle),
                nameof(ServerAddress),
                nameof(User),
                nameof(UserType)
            };
        }
    }
}
