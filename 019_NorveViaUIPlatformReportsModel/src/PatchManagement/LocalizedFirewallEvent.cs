/*
 * Maps a firewall database record into localized report columns for several kinds of network and
 * security events. The record's RecordType decides which property names go into the description
 * list and which reason text is produced. Most properties pass one SourceEvent field to a
 * localization helper from the base type. Enum-like fields become text through LocalizeEnum with a
 * resource file and a key prefix. Several columns are marked [Ignored], either always or for
 * ProductKind.Workstation, yet they still appear in the description lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Firewall;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
namespace NorveVia.UI.Platform.Reports.Model.PatchManagement
{
    /// <summary>
    /// Zone is listed in the description for rule events but not in this column order.
    /// </summary>
    [ColumnOrder("TimestampDate", "Name",
        "ApplicationName", "Application", "ApplicationPath", "ApplicationPid",
        "User", "UserType",
        "Protocol", "ProtocolDirection", "Status", "RemoteAddress", "RemotePort",
        "LocalAddress", "LocalPort", "Rule", "RuleType", "Ssid", "Reason", "Result", "ResultName")]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedFirewallEvent : LocalizedKisEvent<FirewallEvent>
    {
        
        /// <summary>
        /// Each of the three application columns passes ApplicationType together with its field and
        /// leaves the rendering to the base helpers.
        /// </summary>
        public string ApplicationName
        {
            get { return LocalizeApplicationName(SourceEvent.ApplicationType, SourceEvent.ApplicationName); }
        }

        public string Application
        {
            get { return LocalizeApplication(SourceEvent.ApplicationType, SourceEvent.ApplicationDescription); }
        }

        public string ApplicationPath
        {
            get { return LocalizeApplicationPath(SourceEvent.ApplicationType, SourceEvent.ApplicationDirectory); }
        }

        /// <summary>
        /// The pid text comes from LocPid and is listed for rule and antivirus records.
        /// </summary>
        public string ApplicationPid
        {
            get { return LocPid(SourceEvent.ApplicationPid); }
        }

        public string Protocol
        {
            get { return LocalizeProtocolType(); }
        }

        public string ProtocolDirection
        {
            get { return LocalizeFirewallProtocolDirection(); }
        }

        public string Status
        {
            get { return LocalizeFirewallStatus(); }
        }

        public string RemoteAddress
        {
            get { return LocalizeIpAddress(SourceEvent.RemoteAddressInfo); }
        }

        public string RemotePort
        {
            get { return LocInt(SourceEvent.RemotePort); }
        }

        public string LocalAddress
        {
            get { return LocalizeIpAddress(SourceEvent.LocalAddressInfo); }
        }

        public string LocalPort
        {
            get { return LocInt(SourceEvent.LocalPort); }
        }

        public string Zone
        {
            get { return LocalizeFirewallZone(); }
        }

        /// <summary>
        /// The user name is returned as stored, while UserType is localized by the base helper.
        /// </summary>
        public string User
        {
            get { return SourceEvent.UserName; }
        }

        public string UserType
        {
            get { return LocalizeToUserType(SourceEvent.UserType); }
        }

        public string Rule
        {
            get { return SourceEvent.Rule; }
        }

        /// <summary>
        /// Localized from the firewall localization file with the FirewallEventType_ prefix,
        /// reading the value as a FirewallEventType.
        /// </summary>
        public string RuleType
        {
            get
            {
                return LocalizeEnum<FirewallEventType>(ReportLocFiles.FirewallLocalizationFile,
                    "FirewallEventType_", SourceEvent.RuleType);
            }
        }

        public string Reason
        {
            get { return LocalizeToReasonSummary(); }
        }

        public string Result
        {
            get { return LocalizeToResultSummary(); }
        }

        public string ResultName
        {
            get { return SourceEvent.ResultName; }
        }

        /// <summary>
        /// Threat level and precision read ResultDanger and ResultStatus. These and the object
        /// columns are listed only for antivirus records.
        /// </summary>
        public string ResultThreatLevel
        {
            get { return LocalizeToResultThreatLevel(SourceEvent.ResultDanger); }
        }

        public string ResultPrecision
        {
            get { return LocalizeToResultPrecision(SourceEvent.ResultStatus); }
        }

        public string ObjectType
        {
            get { return LocalizeToObjectType(SourceEvent.ObjectType); }
        }

        public string ObjectPath
        {
            get { return SourceEvent.ObjectDirectory; }
        }

        /// <summary>
        /// ObjectName passes through CorrectObjectName rather than being returned raw like
        /// ObjectPath.
        /// </summary>
        public string ObjectName
        {
            get { return CorrectObjectName(SourceEvent.ObjectName); }
        }

        [Ignored]
        public string Component
        {
            get { return LocalizeTaskId(SourceEvent.TaskId); }
        }

        /// <summary>
        /// The error text comes from the record's system error code and is listed only for
        /// application identifier records.
        /// </summary>
        [Ignored]
        public string Error
        {
            get { return LocalizeSystemError(SourceEvent.Error); }
        }

        /// <summary>
        /// There are two hash columns, one from ObjectHash and one from ObjectHashMd5, and both go
        /// through LocalizeHash.
        /// </summary>
        [Ignored]
        public string Hash
        {
            get { return LocalizeHash(SourceEvent.ObjectHash); }
        }

        [Ignored]
        public string HashMd5
        {
            get { return LocalizeHash(SourceEvent.ObjectHashMd5); }
        }

        /// <summary>
        /// LocalizeUnixDate treats the base record revision as a Unix time.
        /// </summary>
        [Ignored]
        public string BasesRevisionTime
        {
            get { return LocalizeUnixDate(SourceEvent.BaseRecordRevision); }
        }

        /// <summary>
        /// Ignored only for ProductKind.Workstation. It holds the record's Domain and is the only
        /// detail for notable-domain records.
        /// </summary>
        [Ignored(ProductKind.Workstation)]
        public string WebPageUrl
        {
            get { return SourceEvent.Domain; }
        }

        [Ignored]
        public string Note
        {
            get { return LocalizeFirewallNote(); }
        }

        [Ignored(ProductKind.Workstation)]
        public string Ssid
        {
            get { return SourceEvent.Ssid; }
        }

        /// <summary>
        /// Returns null, not an empty string, when the record has no security type. Otherwise it is
        /// localized from the balloons file with the WifiSecurityType_ prefix.
        /// </summary>
        [Ignored(ProductKind.Workstation)]
        public string SecurityType
        {
            get
            {
                return SourceEvent.SecurityType == null
                    ? null
                    : LocalizeEnum<SecuringType>(ReportLocFiles.BalloonsFile,
                        "WifiSecurityType_", SourceEvent.SecurityType);
            }
        }

        /// <summary>
        /// Built from IsNotifyOnly by the base helper and listed only for antivirus records.
        /// </summary>
        [Ignored]
        public string AvComponentMode
        {
            get { return LocalizeAvComponentModeIfNecessary(SourceEvent.IsNotifyOnly); }
        }
        
        /// <summary>
        /// Both remote info columns hand the whole record to base helpers and are listed only for
        /// antivirus records.
        /// </summary>
        [Ignored]
        public string RemoteSessionInfo
        {
            get { return LocalizeSessionInfo(SourceEvent); }
        }

        [Ignored]
        public string RemoteHostInfo
        {
            get { return LocalizeHostInfo(SourceEvent); }
        }
        
        /// <summary>
        /// The session id is rendered as hex by LocalizeToHex and listed only for application
        /// identifier records.
        /// </summary>
        [Ignored]
        public string SessionId
        {
            get { return LocalizeToHex(SourceEvent.SessionId); }
        }

        /// <summary>
        /// Always starts with Name and Component, then appends the names for the record type; an
        /// unknown type adds nothing. For example, a Captive record gives Name, Component, Ssid,
        /// Reason, and a notable-domain record gives Name, Component, WebPageUrl.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal()
        {
            IEnumerable<string> res = new[] {"Name", "Component"};
            res = SourceEvent.RecordType switch
            {
                FirewallDbEventType.ApplicationIdentifier => res.Concat(new[]
                {
                    "ApplicationName",
                    "ApplicationPath",
                    "User",
                    "UserType",
                    "SessionId",
                    "Error",
                    "Result",
                    "Reason"
                }),
                FirewallDbEventType.FirewallRule => res.Concat(new[]
                {
                    "ApplicationName",
                    "Application",
                    "ApplicationPath",
                    "ApplicationPid",
                    "User",
                    "UserType",
                    "Protocol",
                    "ProtocolDirection",
                    "Status",
                    "RemoteAddress",
                    "RemotePort",
                    "LocalAddress",
                    "LocalPort",
                    "Zone",
                    "Rule",
                    "RuleType",
                    "Note",
                }),
                FirewallDbEventType.AntiVirusEvent => res.Concat(new[]
                {
                    "ApplicationName",
                    "Application",
                    "ApplicationPath",
                    "ApplicationPid",
                    "RemoteHostInfo",
                    "RemoteSessionInfo",
                    "User",
                    "UserType",
                    "Reason",
                    "Result",
                    "ResultName",
                    "ResultThreatLevel",
                    "ResultPrecision",
                    "ObjectType",
                    "ObjectPath",
                    "ObjectName",
                    "Hash",
                    "HashMd5",
                    "BasesRevisionTime",
                    "AvComponentMode",
                }),
                FirewallDbEventType.Captive => res.Concat(new[]
                {
                    "Ssid",
                    "Reason",
                }),
                FirewallDbEventType.WifiProtection => res.Concat(new[]
                {
                    "Ssid",
                    "Reason",
                    "SecurityType"
                }),
                FirewallDbEventType.FirewallNotableDomain => res.Concat(new[]
                {
                    "WebPageUrl",
                }),
                _ => res.Concat(Array.Empty<string>()),
            };
            return res;
        }

        /// <summary>
        /// The direction is cast to int? so it can share LocalizeEnum&lt;int&gt; with protocol and
        /// zone. All three build keys from an integer and a prefix such as Direction_, read from
        /// the firewall parameters file or, for protocol, the protocol file.
        /// </summary>
        private string LocalizeFirewallProtocolDirection()
        {
            var protocolDirection = (int?)SourceEvent.ProtocolDirection;
            return LocalizeEnum<int>(ReportLocFiles.FirewallParamsLocalizationFile, "Direction_", protocolDirection);
        }

        private string LocalizeProtocolType()
        {
            var protocol = SourceEvent.ProtocolType;
            return LocalizeEnum<int>(ReportLocFiles.ProtocolLocalizationFile, "Protocol_", protocol);
        }

        private string LocalizeFirewallZone()
        {
            var zone = SourceEvent.Zone;
            return LocalizeEnum<int>(ReportLocFiles.FirewallParamsLocalizationFile, "Zone_", zone);
        }

        /// <summary>
        /// Status and note use their own enum types but the same firewall parameters file, with the
        /// FirewallStatus_ and FirewallNote_ prefixes.
        /// </summary>
        private string LocalizeFirewallStatus()
        {
            var status = SourceEvent.Status;
            return LocalizeEnum<FirewallStatus>(ReportLocFiles.FirewallParamsLocalizationFile, "FirewallStatus_", status);
        }

        private string LocalizeFirewallNote()
        {
            var note = SourceEvent.Note;
            return LocalizeEnum<FirewallNote>(ReportLocFiles.FirewallParamsLocalizationFile, "FirewallNote_", note);
        }

        /// <summary>
        /// The when guard covers both Wi-Fi cases, so a Captive or WifiProtection record without
        /// HasReason falls to the default and gives an empty string. Rule, application identifier
        /// and antivirus records use the decision reason, and every other type also gets an empty
        /// string.
        /// </summary>
        private string LocalizeToReasonSummary()
        {
            return SourceEvent.RecordType switch
            {
                FirewallDbEventType.Captive or FirewallDbEventType.WifiProtection when SourceEvent.HasReason =>
                    LocalizeEnum<SecurityFlaw>(ReportLocFiles.FirewallLocalizationFile, "WiFiInsecure_", SourceEvent.SecurityFlaw),
                FirewallDbEventType.FirewallRule or FirewallDbEventType.ApplicationIdentifier or FirewallDbEventType.AntiVirusEvent =>
                    LocalizeToDecisionReason(SourceEvent.DecisionReason),
                _ => string.Empty,
            };
        }

        /// <summary>
        /// Localizes the verdict and detection type first, then hands them, together with the
        /// result name and object type, to the base summary builder.
        /// </summary>
        private string LocalizeToResultSummary()
        {
            var hasVerdict = LocalizeToResultDescription(SourceEvent.Verdict);
            var hasDetectType = LocalizeDetectType(SourceEvent.ResultType);
            return LocalizeBaseResultSummary(hasVerdict, SourceEvent.ResultName, SourceEvent.ResultName,
                SourceEvent.ObjectType, SourceEvent.Verdict, hasDetectType);
        }
    }
}
