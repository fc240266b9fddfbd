/*
 * Presents a SandboxMergedEvent as localized report strings, keeping no fields of its own.
 * Properties read SourceEvent on each access. Several private helpers switch on EventType to
 * choose which source field and localization file to use. GetDescriptionInternal maps each
 * SandboxEventType to the property names that form its description, and these include Ignored
 * properties that never appear in ColumnOrder. Changing a property name therefore means updating
 * both the attribute list and the matching description cases.
 */
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.Ssb.EventContext;
using ObjectPreprocessCanceled = NorveVia.Platform.NativeInterop.Eka.Antimalware.Ssb.EventContext.ObjectPreprocessCanceled;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Enums.Avengine;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using NorveVia.UI.Platform.Reports.Model.Kes.EDR;
using System.Collections.Generic;
using System.Linq;
using static NorveVia.UI.Platform.Reports.Model.Common.ReportLocFiles;

namespace NorveVia.UI.Platform.Reports.Model.Sandbox
{
    /// <summary>
    /// The Hidden application columns are still part of this order. The Ignored properties below
    /// are absent from it and are reached by name through GetDescriptionInternal.
    /// </summary>
    [ColumnOrder(nameof(TimestampDate), nameof(Name), nameof(Application), nameof(ApplicationName), nameof(ApplicationPath), nameof(ApplicationPid), nameof(Component), nameof(User), nameof(UserType),
        nameof(Result), nameof(ResultDescription), nameof(ResultName), nameof(ResultType), nameof(ResultThreatLevel), nameof(ObjectName), nameof(ObjectPath), nameof(ObjectType), nameof(DecisionReason),
    nameof(ObjectSkipResponseReason))]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedSandbox : LocalizedKesEvent<SandboxMergedEvent>, ILocalizedProfileEvent
    {

        /// <summary>
        /// All three application properties pass SourceEvent.ApplicationType alongside the text, so
        /// the helpers receive the application kind as well as the value.
        /// </summary>
        [Hidden]
        public string Application => LocalizeApplication(SourceEvent.ApplicationType, SourceEvent.ApplicationDescription);

        [Hidden]
        public string ApplicationName => LocalizeApplicationName(SourceEvent.ApplicationType, SourceEvent.ApplicationName);

        [Hidden]
        public string ApplicationPath => LocalizeApplicationPath(SourceEvent.ApplicationType, SourceEvent.ApplicationDirectory);

        [Hidden]
        public string ApplicationPid => LocPid(SourceEvent.ApplicationPid);

        public string User => SourceEvent.UserName;

        public string UserType => LocalizeToUserType(SourceEvent.UserType);

        public string Result => LocalizeVerdict(SourceEvent.Verdict);

        public string ResultDescription => SourceEvent.Description;

        public string ResultType => LocalizeDetectType();

        public string ResultName => SourceEvent.ResultName;

        public string ResultThreatLevel => LocalizeDangerType();

        public string ObjectType => LocalizeToObjectType(SourceEvent.ObjectType);

        [Hidden]
        public string ObjectPath => SourceEvent.ObjectDirectory;

        /// <summary>
        /// The object name goes through CorrectObjectName before display, while ObjectPath is the
        /// raw directory.
        /// </summary>
        public string ObjectName => CorrectObjectName(SourceEvent.ObjectName);

        public string DecisionReason => LocalizeReason();

        /// <summary>
        /// Listed only for EventObjectSkipResponseGeneralError. It reads the generic Reason field
        /// as an ObjectPreprocessCanceled.Reason.
        /// </summary>
        [Ignored]
        public string ObjectPreprocessCanceledReason => LocalizeObjectPreprocessCanceledReason();

        public string ObjectSkipResponseReason => LocalizeSkipResponseReason();

        public string Component => LocalizeTaskId(SourceEvent.TaskId);

        /// <summary>
        /// Localized per event type by LocalizeErrorString: StrongEncryption uses an internal code
        /// instead of the system error.
        /// </summary>
        [Ignored]
        public string Error => LocalizeErrorString();

        [Ignored]
        public string BasesRevisionTime => LocalizeUnixDate(SourceEvent.BaseRecordRevision);

        /// <summary>
        /// An all-zero SHA-256, such as 64 '0' characters, shows as empty. ObjectHashMd5 follows
        /// the same rule.
        /// </summary>
        [Ignored]
        public string ObjectHash => LocalizeSha256Hash();

        [Ignored]
        public string ObjectHashMd5 => LocalizeMd5Hash();

        /// <summary>
        /// Both storage figures go through SizeConverter and the queue size through LocInt. The
        /// three appear together only for EventStorageQuotaReached.
        /// </summary>
        [Ignored]
        public string StorageSizeLimit => SizeConverter(SourceEvent.MultitaskStorageSizeLimit);

        [Ignored]
        public string StorageSize => SizeConverter(SourceEvent.MultitaskStorageSize);

        [Ignored]
        public string QueueSize => LocInt(SourceEvent.MultitaskQueueSize);

        [Ignored]
        public string MultitasksPath => SourceEvent.SsbMultitasksPath;

        [Ignored]
        public string URL => SourceEvent.RequestUri;

        [Ignored]
        public string ClientCertificateThumbprint => SourceEvent.ClientCertificateThumbprint;

        [Ignored]
        public string ServerCertificateThumbprint => SourceEvent.ServerCertificateThumbprint;

        [Ignored]
        public string SessionId => LocInt(SourceEvent.SessionId);

        [Ignored]
        public string TaskName => SourceEvent.TaskName;

        [Ignored]
        public string ScanTaskType => SourceEvent.ScanTaskType;

        [Ignored]
        public string RemoteHostInfo => SourceEvent.HostName;

        /// <summary>
        /// Shown together with RemoteHostInfo only for EventMicrovisorStopped.
        /// </summary>
        [Ignored]
        public string PortNumber => LocIntIgnoreFF(SourceEvent.PortNumber);

        /// <summary>
        /// Each event type maps to its own property-name list. A type with no case gets the
        /// application-centred default at the end, not the base class list.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal()
        {
            switch (SourceEvent.EventType)
            {
                case SandboxEventType.EventLaunchProfile:
                    var prFields = GetProfileDescriptionFields(this);
                    // Events 2652 and 2653 add TaskName to the profile fields. Union keeps the
                    // first occurrence of each name and appends TaskName last, so it is not
                    // duplicated if the profile list already contains it. ToArray then
                    // materializes the sequence.
                    if (SourceEvent.EventId.In(2652, 2653))
                    {
                        return prFields
                            .Union(new[]
                            {
                                nameof(TaskName)
                            })
                            .ToArray();
                    }

                    return prFields;
                // Revert failures list both hashes, the error and the skip reason.
                case SandboxEventType.EventRevertPatchesFailed:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(TaskName), nameof(ObjectPath), nameof(ObjectHash),
                        nameof(ObjectHashMd5), nameof(Error), nameof(ObjectSkipResponseReason)
                    };
                case SandboxEventType.EventPatchCriticalError:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(User), nameof(UserType), nameof(ObjectPath),
                        nameof(ObjectHash)
                    };
                case SandboxEventType.EventStrongEncryption:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(URL), nameof(Result), nameof(Error)
                    };
                case SandboxEventType.EventCriticalError:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(User), nameof(UserType), nameof(ObjectPath),
                        nameof(ObjectHash), nameof(Result)
                    };
                case SandboxEventType.EventIncompleteActions:
                    return new[] { nameof(Name), nameof(Component) };
                // These three failure types share one list: object path and hash, besides name and
                // component.
                case SandboxEventType.EventLostTerminatedProcess:
                case SandboxEventType.EventDetectSnapshotError:
                case SandboxEventType.EventShutdownSandboxError:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(ObjectPath), nameof(ObjectHash)
                    };
                case SandboxEventType.EventSendToAntithreat:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(Result)
                    };
                case SandboxEventType.EventStorageQuotaReached:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(StorageSizeLimit), nameof(StorageSize), nameof(QueueSize),
                        nameof(MultitasksPath)
                    };
                case SandboxEventType.EventUntrustedCertDetected:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(ClientCertificateThumbprint), nameof(ServerCertificateThumbprint)
                    };
                // Installation, secret API and crash events share the strong-encryption list minus
                // Error.
                case SandboxEventType.EventInstallationFailed:
                case SandboxEventType.EventSecretApiCritical:
                case SandboxEventType.EventSandboxCrashDetected:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(URL), nameof(Result)
                    };
                // ResultName, ResultThreatLevel and ResultType are listed here, and their helpers
                // switch to verdict-based fields for this same event type.
                case SandboxEventType.EventDetectedExploitationAttempt:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(User), nameof(UserType), nameof(ObjectPath),
                        nameof(ObjectHash), nameof(ResultName), nameof(ResultThreatLevel), nameof(ResultType)
                    };
                case SandboxEventType.EventLaunchProcess:
                    return new[]
                    {
                        nameof(Name), nameof(ApplicationName), nameof(ApplicationPath), nameof(User), nameof(UserType),
                        nameof(Component), nameof(TaskName)
                    };
                // This is the only case that shows ScanTaskType and the preprocess-cancel reason.
                case SandboxEventType.EventObjectSkipResponseGeneralError:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(ObjectPath), nameof(ObjectHash), nameof(ObjectHashMd5),
                        nameof(User), nameof(UserType), nameof(ScanTaskType), nameof(ObjectPreprocessCanceledReason)
                    };
                case SandboxEventType.EventObjectSkipResponse:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(ObjectPath), nameof(ObjectHash), nameof(ObjectHashMd5)
                    };
                case SandboxEventType.EventBlockExecutionFromRemoteHost:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(ResultDescription)
                    };
                case SandboxEventType.EventMicrovisorStopped:
                    return new[]
                    {
                        nameof(Name), nameof(Component), nameof(RemoteHostInfo), nameof(PortNumber)
                    };
                case SandboxEventType.EventTampering:
                    return new[]
                    {
                        nameof(Name), nameof(Component)
                    };
                // Unlisted event types fall back to the application, user and component fields.
                default:
                    return new[]
                    {
                        nameof(Name), nameof(ApplicationName), nameof(ApplicationPath), nameof(ApplicationPid),
                        nameof(User), nameof(UserType), nameof(Component)
                    };
            }
        }

        private string LocalizeReason() => LocalizeToDecisionReason(SourceEvent.DecisionReason);

        /// <summary>
        /// Localized from the sandbox EDR file under the ObjectPreprocessCanceledReason_ prefix,
        /// with Reason cast to the nullable ObjectPreprocessCanceled.Reason type.
        /// </summary>
        private string LocalizeObjectPreprocessCanceledReason()
            => LocalizeEnum(SandboxEDREventLocalizationFile, "ObjectPreprocessCanceledReason_", (ObjectPreprocessCanceled.Reason?)SourceEvent.Reason);

        /// <summary>
        /// Enumerable.All is true for a string made only of '0' characters, which maps to empty;
        /// any other character keeps the full hash text.
        /// </summary>
        private string LocalizeSha256Hash()
            => SourceEvent.Sha256.All(c => c == '0') ? string.Empty : SourceEvent.Sha256;

        private string LocalizeMd5Hash()
            => SourceEvent.Md5.All(c => c == '0') ? string.Empty : SourceEvent.Md5;

        /// <summary>
        /// StrongEncryption reports its failure as an internal error code localized from the
        /// sandbox EDR file; every other event type uses the system error code.
        /// </summary>
        private string LocalizeErrorString()
            => SourceEvent.EventType switch
                   {
                       SandboxEventType.EventStrongEncryption => LocalizeEnum(SandboxEDREventLocalizationFile, "InternalErrorCode_", SourceEvent.InternalErrorCode),
                       _ => LocalizeSystemError(SourceEvent.Error)
                   };

        /// <summary>
        /// SkipResponseReason is cast to the nullable enum before it is localized with the
        /// SkipResponseReason_ prefix.
        /// </summary>
        private string LocalizeSkipResponseReason() => LocalizeEnum(SandboxEDREventLocalizationFile, "SkipResponseReason_",
            (SkipResponseReason?)SourceEvent.SkipResponseReason);

        /// <summary>
        /// Exploitation attempts carry a verdict danger level localized from the detect-danger
        /// file; other events send ResultDanger through the threat-level helper.
        /// </summary>
        private string LocalizeDangerType()
            => SourceEvent.EventType switch
                   {
                       SandboxEventType.EventDetectedExploitationAttempt => LocalizeEnum(DetectDangerLocalizationFile, SourceEvent.VerdictDanger),
                       _ => LocalizeToResultThreatLevel(SourceEvent.ResultDanger)
                   };

        /// <summary>
        /// Same split as LocalizeDangerType: exploitation attempts use VerdictType from the
        /// detect-type file. Other events call the one-argument LocalizeDetectType overload with
        /// ResultType, and the argument count is what selects that overload over this method.
        /// </summary>
        private string LocalizeDetectType()
            => SourceEvent.EventType switch
                   {
                       SandboxEventType.EventDetectedExploitationAttempt => LocalizeEnum(DetectTypeLocalizationFile,
                           SourceEvent.VerdictType),
                       _ => LocalizeDetectType(SourceEvent.ResultType)
                   };
    }
}
