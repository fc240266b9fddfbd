/*
 * Turns a DeviceControlEvent into report columns, many of which depend on the event's Type. For
 * BallInstalled events, DeviceType and DeviceCategory describe a bus rather than a device. Result
 * reads Verdict for Profile events and ResultVerdict for all other types. Connection columns read
 * through null-conditional access, so an event without a blocked or active connection yields null
 * names and descriptions instead of throwing. GetDescriptionInternal chooses a fixed name list per
 * Type. Profile events are handed to GetProfileDescriptionFields, which takes this class as an
 * ILocalizedProfileEvent, and unlisted types fall back to the base list.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;

namespace NorveVia.UI.Platform.Reports.Model.DeviceControl
{
    [LocalizationDefaultScope(ScopeId = ScopeId.ReportHeaders)]
    [ColumnOrder(
        nameof(TimestampDate),
        nameof(Name),
        nameof(DeviceName),
        nameof(DeviceType),
        nameof(DeviceVidPid),
        nameof(DeviceId),
        nameof(User),
        nameof(UserType),
        nameof(Result),
        nameof(ResultDecision),
        nameof(ResultFileName),
        nameof(ResultOperation),
        nameof(AccessTime),
        nameof(AccessDuration),
        nameof(BlockedConnectionName),
        nameof(BlockedConnectionDescription),
        nameof(BlockedConnectionType),
        nameof(ActiveConnectionName),
        nameof(ActiveConnectionDescription),
        nameof(ActiveConnectionType)
    )]
    public sealed class LocalizedDeviceControl :
        LocalizedKesEvent<DeviceControlEvent>, ILocalizedProfileEvent
    {
        public string DeviceName => SourceEvent.DeviceName;

        /// <summary>
        /// Delegates to LocalizeDeviceType, which switches enum and prefix on the event Type.
        /// </summary>
        public string DeviceType => LocalizeDeviceType();

        public string DeviceVidPid => SourceEvent.DeviceVidPid;

        public string DeviceId => SourceEvent.DeviceId;

        public string User => SourceEvent.UserName;

        public string UserType => LocalizeToUserType(SourceEvent.UserType);

        /// <summary>
        /// Delegates to LocalizeResult, whose source field differs for Profile events.
        /// </summary>
        public string Result => LocalizeResult();

        /// <summary>
        /// Returns the same value as the ignored DecisionReason property below.
        /// </summary>
        public string ResultDecision => LocalizeToDecisionReason(SourceEvent.DecisionReason);

        /// <summary>
        /// Shares its source field with the ignored FileName property. Descriptions for blocked
        /// devices name FileName, not this column.
        /// </summary>
        public string ResultFileName => SourceEvent.FileName;

        public string ResultOperation => LocalizeEnum<Operation>(
            ReportLocFiles.DeviceControlLocalizationFile,
            "Operation_",
            SourceEvent.ResultOperation);

        public string AccessTime => LocalizedDate(SourceEvent.GrantedTime);

        /// <summary>
        /// DurationHours is formatted as a number through LocInt and carries no unit text.
        /// </summary>
        public string AccessDuration => LocInt(SourceEvent.DurationHours);

        /// <summary>
        /// Evaluates to null when the event has no BlockedConnection. The same holds for the other
        /// blocked and active connection name and description columns.
        /// </summary>
        public string BlockedConnectionName => SourceEvent.BlockedConnection?.Name;

        public string BlockedConnectionDescription => SourceEvent.BlockedConnection?.Description;

        /// <summary>
        /// Passes the type as a nullable, so a missing connection reaches LocalizeEnum as null
        /// rather than throwing here.
        /// </summary>
        public string BlockedConnectionType => LocalizeConnectionType(SourceEvent.BlockedConnection?.Type);

        public string ActiveConnectionName => SourceEvent.ActiveConnection?.Name;

        public string ActiveConnectionDescription => SourceEvent.ActiveConnection?.Description;

        public string ActiveConnectionType => LocalizeConnectionType(SourceEvent.ActiveConnection?.Type);

        #region Ignored

        [Ignored]
        public string Ssid => SourceEvent.Ssid;

        [Ignored]
        public string AuthenticationType => LocalizeEnum<WirelessAuthenticationMode>(
            ReportLocFiles.DeviceControlLocalizationFile,
            "AuthMode_",
            SourceEvent.WirelessAuthenticationMode);

        [Ignored]
        public string EncryptionType => LocalizeEnum<WirelessEncryptionType>(
            ReportLocFiles.DeviceControlLocalizationFile,
            "EncType_",
            SourceEvent.WirelessEncryptionType);

        [Ignored]
        public string DeviceCategory => LocalizeDeviceCategory();

        [Ignored]
        public string FileName => SourceEvent.FileName;

        [Ignored]
        public string Component => LocalizeTaskId(SourceEvent.TaskId);

        [Ignored]
        public string ApplicationName => SourceEvent.ApplicationName;

        [Ignored]
        public string ApplicationPath => SourceEvent.ApplicationDirectory;

        [Ignored]
        public string DecisionReason => LocalizeToDecisionReason(SourceEvent.DecisionReason);

        [Ignored]
        public string Error => LocalizeSystemError(SourceEvent.Error);
        #endregion

        /// <summary>
        /// BallInstalled maps to the "DcBus" key, and every other Type maps to "DcDevice". This
        /// keeps the category consistent with LocalizeDeviceType's choice of bus or device enum.
        /// </summary>
        private string LocalizeDeviceCategory()
        {
            return SourceEvent.Type == DeviceControlEventType.BallInstalled
                ? Localize(ReportLocFiles.DeviceControlLocalizationFile, "DcBus")
                : Localize(ReportLocFiles.DeviceControlLocalizationFile, "DcDevice");
        }

        /// <summary>
        /// Literal names must match property names. For example, DeviceGranted yields 11 names and
        /// ends with AccessTime and AccessDuration, while WirelessNetworkBlocked yields only Name
        /// and User. DeviceSkipped is the only list that names the wireless Ssid,
        /// AuthenticationType and EncryptionType fields. Any Type without an arm, including new
        /// enum values, gets base.GetDescriptionInternal().
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal() => SourceEvent.Type switch
        {
            DeviceControlEventType.BallError => new[] {"Name", "DeviceCategory", "DeviceType", "DeviceId", "DeviceVidPid", "Result", "ResultOperation", "BlockedConnectionName" },
            DeviceControlEventType.BallInstalled => new[] { "Name", "DeviceCategory", "DeviceType", "User", "UserType", "Result", "ResultOperation" },
            DeviceControlEventType.DeviceBlocked => new[] { "Name", "DeviceCategory", "DeviceType", "DeviceId", "DeviceVidPid", "User", "UserType", "Result", "FileName", "ResultOperation" },
            DeviceControlEventType.Profile => GetProfileDescriptionFields(this),
            DeviceControlEventType.DeviceGranted => new[] { "Name", "DeviceCategory", "DeviceType", "DeviceId", "DeviceVidPid", "User", "UserType", "Result", "ResultOperation", "AccessTime", "AccessDuration"},
            DeviceControlEventType.DeviceSkipped => new[] { "Name", "DeviceCategory", "DeviceType", "DeviceId", "DeviceVidPid", "Result", "ResultOperation", "Ssid", "AuthenticationType", "EncryptionType" },
            DeviceControlEventType.WirelessNetworkBlocked => new[] { "Name", "User" },
            _ => base.GetDescriptionInternal(),
        };

        /// <summary>
        /// For BallInstalled, SourceEvent.Bus is localized with the "Bus_" prefix. Every other type
        /// uses SourceEvent.DeviceType with the "DeviceType_" prefix.
        /// </summary>
        private string LocalizeDeviceType() => SourceEvent.Type is DeviceControlEventType.BallInstalled
            ? LocalizeEnum<BusType>(ReportLocFiles.DeviceControlLocalizationFile, "Bus_", SourceEvent.Bus)
            : LocalizeEnum<DeviceType>(ReportLocFiles.DeviceControlLocalizationFile, "DeviceType_", SourceEvent.DeviceType);

        /// <summary>
        /// Profile events read Verdict through the shared LocalizeVerdict helper. All other types
        /// read ResultVerdict as a DcVerdict from the parameters resource file with the "Dc"
        /// prefix.
        /// </summary>
        private string LocalizeResult() => SourceEvent.Type switch
        {
            DeviceControlEventType.Profile => LocalizeVerdict(SourceEvent.Verdict),
            _ => LocalizeEnum<DcVerdict>(ReportLocFiles.DcParamsLocalizationFile, "Dc", SourceEvent.ResultVerdict),
        };

        /// <summary>
        /// This helper is shared by the blocked and active connection columns so that both use one
        /// resource file and the "ConnectionType_" prefix.
        /// </summary>
        private string LocalizeConnectionType(NetworkConnectionType? connectionType) =>
            LocalizeEnum<NetworkConnectionType>(ReportLocFiles.DeviceControlLocalizationFile, "ConnectionType_", connectionType);
    }
}
