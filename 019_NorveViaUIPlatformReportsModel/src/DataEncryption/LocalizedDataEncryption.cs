/*
 * Turns a DataEncryptionEvent into one row of report columns. Each public property reads one field
 * of SourceEvent and either passes it through or turns an enum into localized text through the
 * base helpers, given a resource file and sometimes a key prefix. ColumnOrder sets the column
 * sequence. Members marked Ignored are left out of that sequence but are still named in the
 * description lists. GetDescriptionInternal chooses those lists by the event's Type: Pta events
 * get the patch and PBA fields, and every other type gets the file and application fields.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.UI.Platform.Reports.Model.DataEncryption
{
    [LocalizationDefaultScope(ScopeId = ScopeId.ReportHeaders)]
    [ColumnOrder(
        nameof(TimestampDate),
        nameof(Name),
        nameof(FilePath),
        nameof(Action),
        nameof(Reason),
        nameof(DeviceName),
        nameof(DeviceType),
        nameof(DeviceId),
        nameof(Application),
        nameof(User),
        nameof(UserType),
        nameof(PBAEventDate),
        nameof(PBALogin),
        nameof(EncryptionFailureArea)
    )]
    public sealed class LocalizedDataEncryption :
        LocalizedKesEvent<DataEncryptionEvent>
    {
        #region Localized properties

        public string FilePath => SourceEvent.FilePath;

        /// <summary>
        /// Uses the common encryption resource file with the "OperationType_" prefix; DeviceType
        /// and EncryptionType share that file but use their own prefixes.
        /// </summary>
        public string Action => LocalizeEnum<OperationType>(
            ReportLocFiles.EncryptionCommonLocalizationFile, 
            "OperationType_",
            SourceEvent.Operation);

        /// <summary>
        /// Unlike the neighbouring enum columns, this call passes no key prefix and has a resource
        /// file of its own.
        /// </summary>
        public string Reason => LocalizeEnum<ReasonType>(
            ReportLocFiles.EncryptionReasonLocalizationFile,
            SourceEvent.ReasonType);

        public string DeviceId => SourceEvent.PhysicalDiskName;

        public string DeviceName => SourceEvent.DeviceName;

        public string DeviceType => LocalizeEnum<DiskType>(
            ReportLocFiles.EncryptionCommonLocalizationFile,
            "DeviceType_", 
            SourceEvent.DiskType);

        /// <summary>
        /// Returns the same value as the ignored ApplicationPath property below. The non-Pta
        /// description names ApplicationPath, while the column uses this property.
        /// </summary>
        public string Application => SourceEvent.ApplicationPath;

        public string User => SourceEvent.UserName;

        public string UserType => LocalizeToUserType(SourceEvent.UserType);

        public string PBAEventDate => LocalizedDate(SourceEvent.PBAEventDateTime);

        public string PBALogin => SourceEvent.PBALogin;

        public string EncryptionFailureArea => SourceEvent.EncryptionFailArea;

        #endregion

        #region Ignored

        [Ignored]
        public string IncompatiblePatch => SourceEvent.IncompatiblePatchId;

        [Ignored]
        public string EncryptionType => LocalizeEnum<EncryptionReportType>(
            ReportLocFiles.EncryptionCommonLocalizationFile,
            "EncryptionType_",
            SourceEvent.Type);

        [Ignored]
        public string ApplicationPath => SourceEvent.ApplicationPath;

        #endregion

        /// <summary>
        /// Names are literal strings matched to property names, so renaming a property will not
        /// update them. A Pta event yields 13 names, starting Name, Action, Reason,
        /// IncompatiblePatch. Any other Type value reaches the default arm and yields 11 names,
        /// which include FilePath and ApplicationPath but none of the PBA fields. No Type value
        /// throws here.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal() => SourceEvent.Type switch
        {
            EncryptionReportType.Pta => new[] { "Name", "Action", "Reason", "IncompatiblePatch", "DeviceName", "DeviceId", "DeviceType", "EncryptionType", "User", "UserType", "PBALogin", "PBAEventDate", "EncryptionFailureArea" },
            _ => new[] { "Name", "FilePath", "Action", "Reason", "DeviceName", "DeviceId", "DeviceType", "EncryptionType", "ApplicationPath", "User", "UserType" }
        };
    }
}
