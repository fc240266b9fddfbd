/*
 * Base for localized Edr report rows built from an EdrCommonMergedEvent or a subclass of it. Its
 * properties read SourceEvent fields and turn hashes, flags, verdicts and reasons into display
 * strings, substituting defaults for nulls. LocalizedEdr and LocalizedEdrKata add columns and
 * override GetDescriptionInternal for their own event types. Their default branches call
 * base.GetDescriptionInternal, whose switch here supplies the field list for every EdrEventType
 * they leave unhandled. The class implements ILocalizedProfileEvent, and the subclasses pass
 * themselves to GetProfileDescriptionFields for ToolStatus events.
 */
using NorveVia.Platform.NativeInterop.Enums.AppCtrl.prevention;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using NorveVia.UI.Platform.Reports.Model.Kes.EDR;

namespace NorveVia.UI.Platform.Reports.Model.Edr
{
    [LocalizationDefaultScope("Report_headers")]
    public abstract class LocalizedEdrCommon<T> : LocalizedKesEvent<T>, ILocalizedProfileEvent
        where T : EdrCommonMergedEvent
    {
        [Ignored]
        public string ApplicationPid => LocPid(SourceEvent.Pid);

        [Ignored]
        public string HashMd5 => SourceEvent.Md5;

        [Ignored]
        public string Hash => SourceEvent.Sha256;

        [Ignored]
        public string ObjectHashMd5 => SourceEvent.ObjectMd5;

        [Ignored]
        public string ObjectHash => SourceEvent.ObjectSha256;

        [Ignored]
        public string ImagePath => SourceEvent.ImagePath;

        [Ignored]
        public string ImageHashMd5 => SourceEvent.Md5;

        [Ignored]
        public string ImageHash => SourceEvent.Sha256;

        [Ignored]
        public string ClientId => LocInt(SourceEvent.ClientId);

        public string ObjectPath => SourceEvent.ObjectPath;

        /// <summary>
        /// A null IsolationDuration is shown as a zero time span rather than left blank, so an
        /// absent duration and a zero duration read alike.
        /// </summary>
        [Ignored]
        public string IsolationDuration => LocalizeTimeSpan(SourceEvent.IsolationDuration ?? TimeSpan.Zero);

        /// <summary>
        /// This nullable flag and the ones below default to false when missing, so an unknown state
        /// is displayed the same as an explicit false.
        /// </summary>
        [Ignored]
        public string RulesChanged => LocalizeYesNo(SourceEvent.IsRulesChanged ?? false);

        [Ignored]
        public string BlockedObjectsChanged => LocalizeYesNo(SourceEvent.IsBlockedObjectsChanged ?? false);

        [Ignored]
        public string IsObjectSco => LocalizeYesNo(SourceEvent.IsObjectSco ?? false);

        [Ignored]
        public string IsObjectKl => LocalizeYesNo(SourceEvent.IsObjectKl ?? false);

        /// <summary>
        /// A null Options value becomes the zero value of ModeOptions before it is looked up under
        /// the Options_ prefix.
        /// </summary>
        [Ignored]
        public string OptionsMode => LocalizeOptionsMode(SourceEvent.Options ?? default);

        [Ignored]
        public string OriginalFileName => SourceEvent.OriginalFileName;

        public string ObjectSkipResponseReason => LocalizeSkipResponseReason(SourceEvent.SkipResponseReason);

        public string ApplicationName => SourceEvent.ApplicationName;

        public string ApplicationPath => SourceEvent.ApplicationDirectory;

        public string User => SourceEvent.UserName;

        public string UserType => LocalizeToUserType(SourceEvent.UserType);

        public string Result => LocalizeVerdict(SourceEvent.Verdict);

        public string DecisionReason => LocalizeToDecisionReason(SourceEvent.DecisionReason);

        [Ignored]
        public string Error => LocalizeSystemError(SourceEvent.Error);

        [Ignored]
        public string SessionId => LocInt(SourceEvent.SessionId);

        public string Component => LocalizeTaskId(SourceEvent.TaskId);

        /// <summary>
        /// Returns field names by event type. ProcessStart lists the image path, original file
        /// name, PID and image hashes. The file-system and terminate events add the object path and
        /// object hashes. UntrustedObject adds ClientId to the default verdict list, and
        /// DetectedObject adds ObjectSkipResponseReason. LocalizedEdr overrides the DetectedObject
        /// list, while LocalizedEdrKata reaches it through its default branch.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal()
        {
            switch (SourceEvent.EventType)
            {
                case EdrEventType.ProcessStart:
                    return new[]
                    {
                        nameof(Name),
                        nameof(ApplicationName),
                        nameof(ApplicationPath),
                        nameof(User),
                        nameof(UserType),
                        nameof(Component),
                        nameof(ImagePath),
                        nameof(OriginalFileName),
                        nameof(ApplicationPid),
                        nameof(ImageHashMd5),
                        nameof(ImageHash),
                        nameof(IsObjectSco),
                        nameof(IsObjectKl)
                    };

                // These three event types share one list, so changing it affects all of them.
                case EdrEventType.FileSystemCreate:
                case EdrEventType.ProcessTerminate:
                case EdrEventType.FileSystemModify:
                    return new[]
                    {
                        nameof(Name),
                        nameof(ApplicationName),
                        nameof(ApplicationPath),
                        nameof(User),
                        nameof(UserType),
                        nameof(Component),
                        nameof(ObjectPath),
                        nameof(ObjectHashMd5),
                        nameof(ObjectHash),
                        nameof(ImagePath),
                        nameof(ApplicationPid),
                        nameof(ImageHashMd5),
                        nameof(ImageHash),
                        nameof(IsObjectSco),
                        nameof(IsObjectKl)
                    };
                case EdrEventType.UntrustedObject:
                    return new[]
                    {
                        nameof(Name),
                        nameof(User),
                        nameof(UserType),
                        nameof(Component),
                        nameof(Result),
                        nameof(DecisionReason),
                        nameof(Error),
                        nameof(ClientId)
                    };

                case EdrEventType.DetectedObject:
                    return new[]
                    {
                        nameof(Name),
                        nameof(User),
                        nameof(UserType),
                        nameof(Component),
                        nameof(Result),
                        nameof(DecisionReason),
                        nameof(Error),
                        nameof(ObjectSkipResponseReason)
                    };

                // Any EdrEventType without its own case gets this generic list, including
                // ToolStatus when a subclass does not intercept it.
                default:
                    return new[]
                    {
                        nameof(Name),
                        nameof(User),
                        nameof(UserType),
                        nameof(Component),
                        nameof(Result),
                        nameof(DecisionReason),
                        nameof(Error)
                    };
            }
        }

        private string LocalizeOptionsMode(ModeOptions mode)
        {
            return LocalizeEnum(ReportLocFiles.SandboxEDREventLocalizationFile, "Options_", mode);
        }

        /// <summary>
        /// Null maps to an empty string. Non-null values are localized under the
        /// SkipResponseReason_ prefix in the sandbox Edr localization file.
        /// </summary>
        private string LocalizeSkipResponseReason(SkipResponseReason? skipResponseReason)
        {
            return skipResponseReason == null
                ? string.Empty
                : LocalizeEnum(ReportLocFiles.SandboxEDREventLocalizationFile, "SkipResponseReason_",
                    skipResponseReason);
        }
    }
}
