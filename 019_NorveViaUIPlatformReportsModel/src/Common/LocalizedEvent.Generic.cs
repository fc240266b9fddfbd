/*
 * Wraps a native report event (SourceEvent) as a report-grid row and turns its raw fields into
 * localized display strings. Most properties marked [Ignored] read straight through to
 * SourceEvent, so it must be set before they are read. Derived classes list property names in
 * GetDescriptionInternal, and GetDescription reads each one by reflection to build "Header: value"
 * lines. The many Localize* helpers map enums, error codes, dates, hashes, addresses and paths to
 * resource strings. Their name/value parameters pass through the private Localize overloads, which
 * build a map of lazy values and return the raw key if the resource lookup throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.Avengine;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Utils;
using NorveVia.UI.Core.Visuals.Enums;
using NorveVia.UI.Platform.Reports.Common;
using NorveVia.UI.Platform.Reports.Model.Scan;
using NorveVia.UI.Core.Localization;
using NorveVia.UI.Core.Localization.Configuration;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Visuals.Converters.NumberConverters;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.UiKit.Converters.TimeConverters;
using NorveVia.UI.Platform.Reports.Resources;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Collections;
using NorveVia.Kis.UI.Common;
using NorveVia.UI.Framework.UiKit.Converters;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Core.LongNameIO;
using DateTimeConverter = NorveVia.UI.Framework.UiKit.Converters.TimeConverters.DateTimeConverter;

namespace NorveVia.UI.Platform.Reports.Model.Common
{
    /// <summary>
    /// The constraint lets the forwarding properties read Severity, TimeStamp and EventId from any
    /// wrapped event type. ISelectableEvent is satisfied by IsSelected, and ILocalizable by
    /// Localize().
    /// </summary>
    public abstract class LocalizedEvent<TSourceEvent> : LocalizedEvent,
        ISelectableEvent,
        IBaseEvent,
        ILocalizable
        where TSourceEvent : IBaseEvent
    {
        /// <summary>
        /// Static fields are kept separately for each constructed generic type, so the service
        /// locator is asked once for each TSourceEvent. Only LocalizeApplication uses this field,
        /// for kCOMKernel.
        /// </summary>
        private static readonly IProductNameProvider _productNameProvider = ServiceLocator.GetService<IProductNameProvider>();

        /// <summary>
        /// None of the forwarding properties below checks this for null, so reading them while it
        /// is a null reference throws. CalcAttentionType is the only member that guards against it.
        /// </summary>
        [Ignored]
        public TSourceEvent SourceEvent { get; set; }

        [Ignored]
        public NotificationSeverity Severity => SourceEvent.Severity;

        [Ignored]
        public long TimeStamp => SourceEvent.TimeStamp;

        /// <summary>
        /// Computed again on every read from the current SourceEvent severity.
        /// </summary>
        [Ignored]
        public AttentionType AttentionType => CalcAttentionType();

        /// <summary>
        /// The "?? """ keeps the grid cell from being null. LocalizedDate already returns "" for
        /// missing or invalid timestamps.
        /// </summary>
        [CellTemplateKey("GridViewColumnHeaderTimeStampStyle")]
        [Localization("DetailedReportsBackup", "BackupTaskEvent_Details_EventDate")]
        [Id("TimeStamp")]
        public string TimestampDate => LocalizedDate(SourceEvent.TimeStamp) ?? "";

        /// <summary>
        /// Rebuilt by reflection on every read, so overrides of GetDescriptionInternal take effect
        /// without any caching.
        /// </summary>
        [Ignored]
        public string DescriptionExtended => GetDescription();

        [Ignored]
        public int EventId => SourceEvent.EventId;

        /// <summary>
        /// The same int is reinterpreted as two enum types. C# enum casts never range-check, so an
        /// id outside either enum still produces a numeric value.
        /// </summary>
        [Ignored]
        public KisNotifications KisEventId => (KisNotifications)EventId;

        [Ignored]
        public KesNotifications KesEventId => (KesNotifications)EventId;

        [Ignored]
        public virtual bool IsSelected { get; set; }

        /// <summary>
        /// Возвращает стандартные параметры запроса, используемые во всех отчётных журналах
        /// </summary>
        public static QueryParameters GetDefaultParameters()
            => new QueryParameters
            {
                PropertyName = nameof(TimeStamp),
                Direction = SortDirection.Descending,
                From = DateTime.Today,
                To = DateTime.UtcNow,
                SeverityFlags = SeverityFlags.All
            };

        /// <summary>
        /// The ILocalizable text comes from the ExportEvent extension applied to this row.
        /// </summary>
        public string Localize() => this.ExportEvent();

        /// <summary>
        /// A new converter is built on each call. UtcTimeToLocalTime means the input is treated as
        /// UTC and shown in local time. LocalizedDate formats through this method, so the TimeStamp
        /// column and unix dates look the same.
        /// </summary>
        public static string Convert(DateTime date) => new DateTimeConverter
            {
                Format = DateTimeConverterFormat.ShortDate,
                RecentDaysFormat = DateTimeConverterRecentDaysFormat.AsRecentDaysWithDayOfWeek,
                UtcTimeToLocalTime = true,
            }.Convert(date).ProvideConstantStringValue();

        /// <summary>
        /// A null size gives an empty cell rather than a formatted zero.
        /// </summary>
        public static string SizeConverter(long? size)
            => size != null ? new NumberToBytesStringConverter().Convert((ulong)size) : string.Empty;

        /// <summary>
        /// Unlike SizeConverter, a null speed becomes 0 and is formatted as zero bytes per second
        /// instead of an empty string.
        /// </summary>
        public static string SpeedConverter(long? size)
            => new NumberToBytesStringConverter
            {
                IsBytesPerSecond = true
            }.Convert((ulong)(size ?? default));

        /// <summary>
        /// nameof yields only the member name (for example "Name"), which is the form
        /// GetDescriptionRow needs for its reflection lookup. The array order becomes the order of
        /// the description lines.
        /// </summary>
        protected string[] GetProfileDescriptionFields(ILocalizedProfileEvent profileEvent)
            => new[]
            {
                nameof(profileEvent.Name),
                nameof(profileEvent.ApplicationName),
                nameof(profileEvent.ApplicationPath),
                nameof(profileEvent.User),
                nameof(profileEvent.UserType),
                nameof(profileEvent.Component),
                nameof(profileEvent.Result),
                nameof(profileEvent.DecisionReason),
                nameof(profileEvent.Error),
            };

        /// <summary>
        /// Same list as the profile overload above, with Settings inserted after ApplicationPath.
        /// </summary>
        protected string[] GetProfileDescriptionFields(ILocalizedProfileSettingsEvent profileEvent)
            => new[]
            {
                nameof(profileEvent.Name),
                nameof(profileEvent.ApplicationName),
                nameof(profileEvent.ApplicationPath),
                nameof(profileEvent.Settings),
                nameof(profileEvent.User),
                nameof(profileEvent.UserType),
                nameof(profileEvent.Component),
                nameof(profileEvent.Result),
                nameof(profileEvent.DecisionReason),
                nameof(profileEvent.Error),
            };

        /// <summary>
        /// Each returned name must match a public property of the runtime type. A name with no
        /// matching property, or one whose value is empty, simply produces no line in
        /// DescriptionExtended.
        /// </summary>
        protected virtual IEnumerable<string> GetDescriptionInternal()
        {
            var result = new List<string>
            {
                nameof(TimestampDate)
            };

            return result;
        }

        /// <summary>
        /// Joins five localized parts with a bare comma. A part that comes back empty, such as a
        /// setting stored as -1, still keeps its slot, so two commas can end up next to each other.
        /// </summary>
        protected string LocalizeSettings(IScanTaskProfileSettingsReport taskProfileReport)
        {
            var items = new List<string>
            {
                LocalizeSettingsLevel(taskProfileReport.SettingsLevel),
                Localize(ReportLocFiles.ScanOptionsFile, "SignatureAnalysis"),
                LocalizeHeuristicAnalysis(taskProfileReport.HeuristicLevel),
                LocalizeScanTechonologies(taskProfileReport.SettingsUseIChecker, taskProfileReport.SettingsUseIStreams),
                LocalizeScanAction(taskProfileReport.ScanAction),
            };
            return string.Join(",", items);
        }

        protected string LocalizeScanAction(ScanAction scanAction)
            => LocalizeScanSettings(scanAction, "ScanAction_", "ScanAction");

        protected string LocalizeYesNo(bool value)
        {
            return value == true ? Localize(ReportLocFiles.ScanOptionsFile, "Yes") : Localize(ReportLocFiles.ScanOptionsFile, "No");
        }

        protected string LocalizeScanMode(WorkingMode workingMode)
            => LocalizeScanSettings(workingMode, "WorkingMode_", "ScanMode");

        protected string LocalizeSettingsLevel(SettingsLevel settingsLevel)
            => LocalizeScanSettings(settingsLevel, "SettingsLevel_", "SettingsLevel");

        protected string LocalizeHeuristicAnalysis(HeuristicLevel emulValue)
            => LocalizeScanSettings(emulValue, "HeuristicLevel_", "HeuristicAnalysis");

        /// <summary>
        /// The two yes/no strings are passed as name/value pairs under the names "IChecker" and
        /// "ISwift" into the ScanTechnologies template.
        /// </summary>
        protected string LocalizeScanTechonologies(bool useIChecker, bool useIStreams)
        {
            var localizedUseIChecker = LocalizeYesNo(useIChecker);
            var localizedUseIStreams = LocalizeYesNo(useIStreams);
            return Localize(ReportLocFiles.ScanOptionsFile, "ScanTechnologies", "IChecker", localizedUseIChecker, "ISwift", localizedUseIStreams);
        }

        /// <summary>
        /// A value of -1 means the setting is absent and yields an empty string. Otherwise the enum
        /// is localized with its prefix, and the result is inserted as RowValue into the locKey
        /// template. Convert.ToInt32 throws if the enum's underlying value does not fit in an int.
        /// </summary>
        protected string LocalizeScanSettings<TEnum>(TEnum value, string enumPrefix, string locKey)
            where TEnum : struct, IConvertible
        {
            if (System.Convert.ToInt32(value) == -1)
            {
                return string.Empty;
            }

            var localizedScanSetting = LocalizeEnum<TEnum>(ReportLocFiles.ScanOptionsFile, enumPrefix, value);
            return Localize(ReportLocFiles.ScanOptionsFile, locKey, "RowValue", localizedScanSetting);
        }

        protected string LocalizeApplication(ApplicationType? appId, string description)
        {
            return LocalizeApplicationName(appId, description);
        }

        /// <summary>
        /// A non-blank directory is shown as it is. Otherwise the cell falls back to the localized
        /// application name for appid, or "" when appid is null or outside the named range.
        /// </summary>
        protected string LocalizeApplicationPath(ApplicationType? appid = null, string applicationDirectory = null)
        {
            if (string.IsNullOrWhiteSpace(applicationDirectory))
            {
                return LocalizeApplicationName(appid, "");
            }
            return applicationDirectory;
        }

        /// <summary>
        /// kCOMKernel is shown as the product name from the provider. Every other value goes
        /// through the ApplicationType_ enum localization.
        /// </summary>
        protected string LocalizeApplication(ApplicationType applicationType)
            => applicationType == ApplicationType.kCOMKernel ? _productNameProvider.GetProductName() : LocalizeEnum<ApplicationType>(ReportLocFiles.CommonLocalizationFile, "ApplicationType_", applicationType);

        /// <summary>
        /// A null appid never matches a relational pattern, so null falls to the default arm. Only
        /// values strictly above kUI and up to kGUI inclusive are localized. Everything else uses
        /// the supplied name, or "" when none is given.
        /// </summary>
        protected string LocalizeApplicationName(ApplicationType? appid = null, string applicationName = null) =>
            appid switch
            {
                > ApplicationType.kUI and <= ApplicationType.kGUI => LocalizeApplication(appid.Value),
                _ => applicationName ?? "",
            };

        /// <summary>
        /// The first argument that has a value wins. If every argument is null, or none is passed,
        /// the result is "".
        /// </summary>
        protected string LocalizeToUserType(params UserOrigin?[] userTypes)
        {
            var userType = userTypes.FirstOrDefault(u => u.HasValue);
            if (userType.HasValue)
            {
                return LocalizeEnum(ReportLocFiles.UserOriginLocalizationFile, userType);
            }
            return "";
        }

        protected string LocalizeToUserType(UserOrigin? userType) => LocalizeEnum(ReportLocFiles.UserOriginLocalizationFile, userType);

        /// <summary>
        /// verdict1 takes precedence; verdict2 is used only when verdict1 is null.
        /// </summary>
        protected string LocalizeToVerdict(Verdict? verdict1, Verdict? verdict2)
            => verdict1 != null ? LocalizeVerdict(verdict1) : verdict2 != null ? LocalizeVerdict(verdict2) : "";

        protected string LocalizeToResultDescription(Verdict? verdict)
            => LocalizeVerdict(verdict);

        /// <summary>
        /// Null, empty and all-zero hashes count as absent. Otherwise each byte becomes two
        /// uppercase hex digits with no separator, so {0x0A, 0xFF} gives "0AFF".
        /// </summary>
        protected string LocalizeHash(byte[] objectHash)
        {
            return objectHash?.Length > 0 && !objectHash.All(b => b == 0)
               ? string.Concat(objectHash.Select(b => b.ToString("X2")))
                : string.Empty;
        }

        /// <summary>
        /// The raw detect name is passed as both resultName (only checked for emptiness) and
        /// localizedResultName (the text shown).
        /// </summary>
        protected string LocalizeDetectInfoResultSummary(DetectType? detectType, string detectName, ObjType? objectType, Verdict? verdict)
            => LocalizeBaseResultSummary(LocalizeVerdict(verdict), detectName, detectName, objectType, verdict, LocalizeDetectType(detectType));

        protected virtual string LocalizeDetectType(DetectType? detectType)
            => detectType == null ? "" : LocalizeEnum(ReportLocFiles.DetectTypeLocalizationFile, detectType);

        protected string LocalizeVerdict(Verdict? verdict)
            => verdict == null ? "" : LocalizeEnum(ReportLocFiles.VerdictLocalizationFile, verdict);

        protected string LocalizeToBaseResultSummary(string localizedResultDescription, string resultName, string localizedResultName, ObjType objectType = ObjType.nOt_Unknown, Verdict verdict = Verdict.Ok, string localizedDetectType = "")
            => LocalizeBaseResultSummary(localizedResultDescription, resultName, localizedResultName, objectType, verdict, localizedDetectType);

        /// <summary>
        /// Returns null, not "", when objectType is null. When resultName is empty it returns only
        /// the verdict text. Otherwise it fills one of two summary templates with named parameters.
        /// </summary>
        protected string LocalizeBaseResultSummary(string localizedResultDescription, string resultName, string localizedResultName, ObjType? objectType, Verdict? verdict, string localizedDetectType)
        {
            if (!objectType.HasValue)
            {
                return null;
            }
            if (string.IsNullOrEmpty(resultName))
            {
                return localizedResultDescription;
            }

            switch (objectType)
            {
                case ObjType.nOt_ProcessActivity:
                    // Only process-activity objects that have a detect type, and whose verdict is
                    // neither VirusFound nor ModifiedFileInCloud, get the template that also
                    // includes DetectType. All other cases fall through to the two-field template.
                    if (!string.IsNullOrEmpty(localizedDetectType) && verdict != Verdict.VirusFound && verdict != Verdict.ModifiedFileInCloud)
                    {
                        // The dictionary overload calls the provider without the try/catch used by
                        // the pair-based overloads, so a failure here reaches the caller.
                        return Localize(ReportLocFiles.CommonLocalizationFile, ReportLocKeys.ResultSummaryWithTypeKey, new Dictionary<string, object>
                        {
                            { "Verdict", localizedResultDescription },
                            { "ResultName", localizedResultName },
                            { "DetectType", localizedDetectType }
                        });
                    }
                    break;
            }

            return Localize(ReportLocFiles.CommonLocalizationFile, ReportLocKeys.ResultSummaryWithNameKey, new Dictionary<string, object>
            {
                { "Verdict", localizedResultDescription },
                { "ResultName", localizedResultName }
            });
        }

        protected string LocalizeToResultThreatLevel(DetectDanger? resultDanger)
            => LocalizeEnum(ReportLocFiles.DetectDangerLocalizationFile, resultDanger);
        protected string LocalizeToResultPrecision(DetectStatus? detectStatus)
            => LocalizeEnum(ReportLocFiles.DetectStatusLocalizationFile, detectStatus);
        protected string LocalizeToObjectSummary(string objectName) =>
            CorrectObjectName(objectName);

        /// <summary>
        /// Keeps only the text before the first '|', so "C:\a.exe|x" becomes "C:\a.exe". Null and
        /// empty input are returned unchanged, so null stays null.
        /// </summary>
        protected string CorrectObjectName(string objectName)
        {
            if (string.IsNullOrEmpty(objectName))
                return objectName;

            const char separator = '|';
            var pos = objectName.IndexOf(separator);
            return pos > -1 ? objectName.Substring(0, pos) : objectName;
        }

        protected string LocalizeToObjectType(ObjType? objectType)
            => objectType == null ? "" : LocalizeEnum(ReportLocFiles.ObjectTypeLocalizationFile, objectType);

        protected virtual string LocalizeToDecisionReason(DecisionReason? decisionReason)
            => LocalizeEnum(ReportLocFiles.DecisionReasonLocalizationFile, decisionReason);

        /// <summary>
        /// These four event ids turn on the subscription-term flag in the lookup. With no extra
        /// parameters, the lookup goes through the cached enum path in the private LocalizeEnum.
        /// </summary>
        protected string LocalizeToEventName(EventId eventId)
        {
            var supportSubsscriptionTerm = eventId is
                Common.EventId.RTP_EVENT_PCT_CONTROL_ON or
                Common.EventId.RTP_EVENT_PCT_CONTROL_OFF or
                Common.EventId.RTP_EVENT_PCT_SUBSCRIPTION_ON or
                Common.EventId.RTP_EVENT_PCT_SUBSCRIPTION_OFF;
            return LocalizeEnum<EventId>(ReportLocFiles.EventIdLocalizationFile, string.Empty, eventId, supportSubsscriptionTerm);
        }

        // The reports give the event id as the raw int.
        protected string LocalizeToEventName(int eventId) => LocalizeToEventName((EventId)eventId);

        protected string LocalizeTaskId(TaskId? taskId)
        {
            return LocalizeEnum(ReportLocFiles.TaskIdLocalizationFile, taskId);
        }

        /// <summary>
        /// A fixed set of error codes turns on the subscription-term flag. The unchecked casts are
        /// needed because literals above int.MaxValue are uint, and the cast reinterprets their
        /// bits as negative ints. A null errorKey matches no arm and gives false.
        /// </summary>
        protected string LocalizeSystemError(int? errorKey, params object[] parameters)
        {
            var supportSubscriptionTerm = errorKey switch
            {
                0x0947901D or
                unchecked((int)0x89479006) or
                unchecked((int)0x89479015) or
                unchecked((int)0x89479016) or
                unchecked((int)0x89479019) or
                unchecked((int)0x8947901C) or
                unchecked((int)0x8947901F) or
                unchecked((int)0x89479053) or
                unchecked((int)0x89479055) or
                unchecked((int)0x89479059) or
                unchecked((int)0x89479067) or
                unchecked((int)0x8947906C) or
                unchecked((int)0x8947906D) or
                unchecked((int)0x9A360002) => true,
                _ => false
            };
            return LocalizeError(errorKey, ReportLocFiles.SystemErrorLocalizationFile, supportSubscriptionTerm, parameters);
        }

        /// <summary>
        /// Null and 0 both mean "no error" and give "". Otherwise the key is "Error_" plus the
        /// eight-digit hex code, for example 0x1A gives "Error_0x0000001A". parameters must be
        /// name/value pairs.
        /// </summary>
        protected string LocalizeError(int? errorKey, ReportLocFiles locFile, bool supportSubscriptionTerm = false, params object[] parameters)
        {
            return errorKey.HasValue && errorKey != 0 ? Localize(locFile, "Error_" + LocalizeToHex(errorKey), parameters, supportSubscriptionTerm) : string.Empty;
        }

        /// <summary>
        /// The X8 format pads to eight uppercase digits. A negative int shows its two's-complement
        /// bits, so -1 gives "0xFFFFFFFF". A null value gives "".
        /// </summary>
        protected string LocalizeToHex<T>(T? hex) where T : struct
        {
            return hex.HasValue ? $"0x{hex:X8}" : "";
        }

        /// <summary>
        /// BitConverter.GetBytes always returns eight bytes in machine byte order, so macLength is
        /// capped at 8. On little-endian hardware, a length of 6 takes the six low-order bytes,
        /// formatted like "AA-BB-CC-DD-EE-FF". A length of 0 gives "".
        /// </summary>
        protected string LocalizeMacAddress(ulong macAddress, byte macLength)
        {
            var bytes = BitConverter.GetBytes(macAddress);
            var count = Math.Min(macLength, bytes.Length);
            return string.Join("-", bytes.Take(count).Select(s => s.ToString("X2")));
        }

        protected string LocalizeIpAddress(IpAddress addressInfo) => addressInfo is null ? "" : LocalizeIpAddress(addressInfo.IpType, addressInfo.Ipv4, addressInfo.Ipv6High, addressInfo.Ipv6Low);

        /// <summary>
        /// The IP type decides whether any address is present. When it is null the other parts are
        /// ignored and the result is empty.
        /// </summary>
        protected string LocalizeIpAddress(int? ipType, int? ipv4, long? ipv6high, long? ipv6low)
            => ipType.HasValue ? IpAddressConverter.ConvertToIpAddress(ipType, ipv4, ipv6high, ipv6low).ToString() : string.Empty;

        /// <summary>
        /// These public overloads all feed the private LocalizeEnum with the subscription-term flag
        /// turned off. A null key gives "".
        /// </summary>
        protected string LocalizeEnum<TEnum>(ReportLocFiles scope, TEnum? key, params string[] parameters) where TEnum : struct => LocalizeEnum(scope, string.Empty, key, false, parameters);

        protected string LocalizeEnum<TEnum>(ReportLocFiles scope, string prefix, TEnum? key, params string[] parameters) where TEnum : struct => LocalizeEnum(scope, prefix, key, false, parameters);

        // The event classes pass plain enum values as well; C# infers no TEnum from them for TEnum?.
        protected string LocalizeEnum<TEnum>(ReportLocFiles scope, TEnum key, params string[] parameters) where TEnum : struct => LocalizeEnum(scope, string.Empty, (TEnum?)key, false, parameters);

        protected string LocalizeEnum<TEnum>(ReportLocFiles scope, string prefix, TEnum key, params string[] parameters) where TEnum : struct => LocalizeEnum(scope, prefix, (TEnum?)key, false, parameters);

        /// <summary>
        /// Maps the ReportLocFiles value to its scope string through ReportLocFileProvider.
        /// parameters must alternate name and value.
        /// </summary>
        protected string Localize(ReportLocFiles scope, string key, params object[] parameters)
        {
            return Localize(
                ReportLocFileProvider.GetReportLocFile(scope),
                key,
                parameters,
                false);
        }

        protected string Localize(string scope, string key, params object[] parameters)
        {
            return Localize(scope, key, parameters, false);
        }

        /// <summary>
        /// Passes an empty parameter array, which satisfies the even-length and non-null guards in
        /// the core overload.
        /// </summary>
        protected string Localize(string scope, string key)
        {
            return Localize(scope, key, [], false);
        }

        /// <summary>
        /// The tuple pairs are turned into the same lazy map the core uses. A repeated name makes
        /// ToDictionary throw before the guarded lookup is reached.
        /// </summary>
        protected string Localize(string scope, string key, params (string, object)[] parameters)
        {
            var parametersMap = parameters.ToDictionary((item) => item.Item1, (item) => new Lazy<object>(() => item.Item2));

            return Localize(scope, key, false, parametersMap);
        }

        /// <summary>
        /// Checks for the key first, so a missing resource returns false and null. Calling Localize
        /// directly would instead return the key text itself on failure.
        /// </summary>
        protected bool TryLocalize(ReportLocFiles scope, string key, out string localizedString)
        {
            var scopeString = ReportLocFileProvider.GetReportLocFile(scope);
            var containsKey = LocalizedResourcesProvider.ContainsKey(key, scopeString);

            if (containsKey)
            {
                localizedString = Localize(scope, key);
                return true;
            }
            localizedString = null;
            return false;
        }

        protected string Localize(ReportLocFiles scope, string key, IDictionary<string, object> paramNameParamValue)
        {
            return Localize(ReportLocFileProvider.GetReportLocFile(scope), key, paramNameParamValue);
        }

        /// <summary>
        /// Hands the plain dictionary to the provider. Nothing here catches exceptions from the
        /// lookup.
        /// </summary>
        protected string Localize(string scope, string key, IDictionary<string, object> paramNameParamValue)
        {
            return LocalizedResourcesProvider.GetResourceStringWithParam(key, scope, paramNameParamValue);
        }

        protected string LocInt(long? property)
        {
            return property?.ToString() ?? string.Empty;
        }

        protected string LocInt(ulong? property)
        {
            return property?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// -1 is treated as "not set" in the same way as null, so -1 gives "" and 42 gives "42".
        /// </summary>
        protected string LocIntIgnoreFF(long? property)
        {
            return property == null || property == -1 ? "" : property.ToString();
        }

        protected string LocPid(long? property)
        {
            return LocIntIgnoreFF(property);
        }

        /// <summary>
        /// Null and 0 both mean "no time" and give "". The cast to uint reinterprets a negative int
        /// as a large unsigned number of seconds. The date is then converted to FILETIME so it is
        /// formatted exactly like TimeStamp.
        /// </summary>
        protected string LocalizeUnixDate(int? rawUnixTime)
        {
            if (rawUnixTime == null || rawUnixTime == 0)
            {
                return string.Empty;
            }

            var unixTime = (uint)rawUnixTime;
            var date = NorveVia.Platform.NativeInterop.DateTimeConverter.DateTimeFrom(unixTime);
            return LocalizedDate(date.ToFileTimeUtc());
        }

        /// <summary>
        /// Конвертация напрямую.
        /// </summary>
        protected string LocalizedDate(long? fileTimeUtc)
        {
            // A FILETIME of zero or below means "no date".
            if (fileTimeUtc == null || fileTimeUtc <= 0)
            {
                return "";
            }

            var date = DateTimeFile.FromFileTimeUtcSafe((long)fileTimeUtc);
            // A DateTime.MinValue result from the safe conversion is treated as "no date" too.
            if (date == DateTime.MinValue)
            {
                return "";
            }

            return Convert(date);
        }

        /// <summary>
        /// The order of the arguments matters: finish minus start. Reversed arguments give a
        /// negative span.
        /// </summary>
        protected string LocalizeTimeSpan(long finishTimeStamp, long startTimeStamp) =>
            LocalizeTimeSpan(DateTimeFile.FromFileTimeUtcSafe(finishTimeStamp) -
                             DateTimeFile.FromFileTimeUtcSafe(startTimeStamp));

        /// <summary>
        /// Measures elapsed time from the start up to the current UTC time.
        /// </summary>
        protected string LocalizeElapsedTime(long startTimeStamp) => LocalizeTimeSpan(DateTime.UtcNow - DateTimeFile.FromFileTimeUtcSafe(startTimeStamp));

        protected string LocalizeTimeSpan(TimeSpan timeSpan) => new TimeSpanConverter()
            .Convert(timeSpan).ProvideConstantStringValue();

        /// <summary>
        /// Only an explicit true shows the notify-only text. Null and false both give an empty
        /// string.
        /// </summary>
        protected string LocalizeAvComponentModeIfNecessary(bool? isNotifyOnly)
            => isNotifyOnly != null && (bool)isNotifyOnly is var res && res
                ? Localize(ReportLocFiles.CommonLocalizationFile, ReportLocKeys.AvComponentModeNotifyOnly)
                : string.Empty;

        /// <summary>
        /// Falls back to value when func returns null or throws any exception at all. This keeps
        /// path parsing failures out of the grid.
        /// </summary>
        protected static string SafeCall(Func<string> func, string value)
        {
            try
            {
                return func() ?? value;
            }
            catch
            {
                return value;
            }
        }

        protected bool IsValidPath(string path) => LongPath.IsValid(path, LongPathValidationFlags.None);

        /// <summary>
        /// A path that fails validation is shown unchanged, with null turned into "". For a valid
        /// path, only the file name part is shown, and the full path is the fallback.
        /// </summary>
        protected string GetFileName(string path) =>
            !IsValidPath(path) ? path ?? "" : SafeCall(() => LongPathFile.GetFileNameUnchecked(path), path);

        /// <summary>
        /// Only valid paths that are also rooted are reduced to their parent. Relative or invalid
        /// paths are returned whole.
        /// </summary>
        protected string GetDirectoryName(string path) => (!IsValidPath(path) || !LongPath.IsPathRooted(path)
            ? path ?? ""
            : SafeCall(() => LongPath.GetParentPath(path), path));

        /// <summary>
        /// When both the host name and the IP are present they are combined through the HostWithIP
        /// template. Otherwise the IP is preferred, and the host name, which may itself be null, is
        /// returned when the IP is empty.
        /// </summary>
        protected string LocalizeHostInfo(IApplicationDetectObjectInfoEvent sourceEvent)
        {
            if (!string.IsNullOrEmpty(sourceEvent.RemoteInfoHostIpAddress) && !string.IsNullOrEmpty(sourceEvent.RemoteInfoHostName))
                return Localize(ReportLocFiles.DiagnosticsLocalizationFile, "HostWithIP",
                    "HostName", sourceEvent.RemoteInfoHostName,
                    "HostIpAddress", sourceEvent.RemoteInfoHostIpAddress);

            return string.IsNullOrEmpty(sourceEvent.RemoteInfoHostIpAddress)
                    ? sourceEvent.RemoteInfoHostName
                    : sourceEvent.RemoteInfoHostIpAddress;
        }

        /// <summary>
        /// The session id is shown in hex only when RemoteInfoIsRemote is true. Both null and false
        /// give an empty string.
        /// </summary>
        protected string LocalizeSessionInfo(IApplicationDetectObjectInfoEvent sourceEvent)
            => sourceEvent.RemoteInfoIsRemote switch
            {
                true => LocalizeToHex(sourceEvent.RemoteInfoSessionId),
                _ => string.Empty
            };

        private string Localize(ReportLocFiles scope, string key, object[] parameters, bool supportSubscriptionTerm)
        {
            return Localize(
                scope: ReportLocFileProvider.GetReportLocFile(scope),
                key: key,
                parameters: parameters,
                supportSubscriptionTerm: supportSubscriptionTerm);
        }

        private string Localize(string scope, string key, object[] parameters, bool supportSubscriptionTerm)
        {
            Guard.ArgumentIsNotNull(parameters);
            Guard.Assert(parameters.Length % 2 == 0, message: "parameters should contains pairs of name & value");

            var parametersMap = new Dictionary<string, Lazy<object>>(parameters.Length / 2);

            for (var i = 0; i < parameters.Length / 2; ++i)
            {
                // value is declared inside the loop, so each Lazy lambda captures its own pair's
                // value and not the last value of the loop.
                var value = parameters[(i * 2) + 1];
                var currentKey = parameters[i * 2] as string;
                Guard.IsNotNull(currentKey, $"Argument with index {i + 2} mast be not null string but is '{(parameters[i * 2])} ({(parameters[i * 2]?.GetType()?.FullName ?? "null")})'");

                parametersMap.Add(currentKey, new Lazy<object>(() => value));
            }

            return Localize(scope, key, supportSubscriptionTerm, parametersMap);
        }

        /// <summary>
        /// Any exception from the provider is passed to ExceptionPolicy, and the raw key is
        /// returned. A broken or missing resource therefore shows the key instead of failing the
        /// row.
        /// </summary>
        private static string Localize(string scope, string key, bool supportSubscriptionTerm, Dictionary<string, Lazy<object>> parametersMap)
        {
            try
            {
                return LocalizedResourcesProvider
                    .GetResourceStringWithParam(key, scope, parametersMap, supportSubscriptionTerm);
            }
            catch (Exception ex)
            {
                ExceptionPolicy.ProcessException(ex, $"Unable to get string (key={key}, scope={scope})");
                return key;
            }
        }

        private string LocalizeEnum<TEnum>(ReportLocFiles scope, string prefix, TEnum? key, bool supportSubscriptionTerm, params string[] parameters)
            where TEnum : struct
        {
            if (!key.HasValue)
            {
                return string.Empty;
            }

            // With no parameters, the cached path receives the boxed enum. "key as int?" is
            // non-null only when TEnum is int itself. With parameters, the key is the prefix
            // followed by the enum's ToString, so a member named X with prefix "ScanAction_" gives
            // "ScanAction_X".
            return parameters switch
            {
                [] => LocalizeEnumWithCaching.Invoke((scope, prefix, key as Enum, key as int?, supportSubscriptionTerm)),
                _ => Localize(scope, $"{prefix}{key}", parameters, supportSubscriptionTerm)
            };
        }

        /// <summary>
        /// With no source event, the result is the cast value -1. Warning and Error both show as
        /// Warning, Critical as Critical, and any other severity as Success.
        /// </summary>
        private AttentionType CalcAttentionType()
        {
            if (SourceEvent is null)
            {
                return (AttentionType)(-1);
            }
            return SourceEvent.Severity switch
            {
                NotificationSeverity.Warning or NotificationSeverity.Error => AttentionType.Warning,
                NotificationSeverity.Critical => AttentionType.Critical,
                _ => AttentionType.Success
            };
        }

        private string GetDescription()
        {
            // Description lines are joined with Environment.NewLine, and names that produce an
            // empty line are dropped.
            return string.Join(Environment.NewLine, GetDescriptionInternal().Select(GetDescriptionRow).Where(s => !string.IsNullOrEmpty(s)));
        }

        private string GetDescriptionRow(string name)
        {
            // Looks up a public property by name on the runtime type, so derived-class properties
            // are found. GetProperty throws AmbiguousMatchException if more than one property has
            // that name.
            var propertyInfo = GetType().GetProperty(name);
            var value = propertyInfo?.GetValue(this, null)?.ToString();
            // A missing property or an empty value gives "". Otherwise the line is the column
            // header from the property's localization, then ": ", then the value, such as "Header:
            // value".
            return string.IsNullOrEmpty(value) ? "" : propertyInfo.GetLocalization().Header + ": " + value;
        }
    }
}
