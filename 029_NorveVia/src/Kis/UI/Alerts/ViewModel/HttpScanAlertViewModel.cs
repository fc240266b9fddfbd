/*
 * Backs the prompt shown when web traffic scanning flags a URL or a download. The constructor
 * splits the detected object name into a URL and an archive part and picks phishing or
 * malicious-URL handling from the detect type. It also looks up the requesting process's name and
 * restriction group by PID, then builds the Allow, Deny, help and cryptojacking-link commands.
 * Allow and Deny come from the context's action selection, while ApplyToAll reads and writes one
 * flag directly on the request. For statistics, the view model's technical id gains a
 * cryptojacking flag when that category is present.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using NorveVia.Kis.UI.Alerts.Services;
    using NorveVia.Platform.NativeInterop.Enums.Hips;
    using NorveVia.Platform.NativeInterop.Enums.TaskManager;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.Strings;
    using NorveVia.UI.Core.Wpf;
    using NorveVia.UI.Framework.Extensions.Enums;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services;
    using NorveVia.UI.Platform.Services.Alerts;
    using NorveVia.UI.Platform.Services.Alerts.Services;
    using NorveVia.UI.Platform.Services.Alerts.ViewModel;
    using NorveVia.UI.Platform.Services.Threats;
    using ApplyToAllFlags = NorveVia.Platform.NativeInterop.Enums.TaskManager.ApplyToAll;

    public sealed class HttpScanAlertViewModel : AskObjectActionAlertViewModelBase<AskObjectAction>
    {
        /// <summary>
        /// These three fields are filled only by ParseObjectName and are exposed as IsArchive, Url
        /// and ObjectInArchive.
        /// </summary>
        private readonly bool _isArchive;
        private readonly string _objectName;
        private readonly string _containedObjectName;

        public HttpScanAlertViewModel(
            IParameterizedAlertContext<AskObjectAction> alertContext,
            InfoByPidProvider applicationInfoProvider,
            ApplicationGroupProvider applicationGroupProvider,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            Func<IThreatUrlProvider> productUrlProvider,
            InformationCommandFactory commandFactory)
            : base(alertContext)
        {
            Guard.ArgumentIsNotNull(alertContext, nameof(alertContext));
            Guard.ArgumentIsNotNull(applicationInfoProvider, nameof(applicationInfoProvider));
            Guard.ArgumentIsNotNull(applicationGroupProvider, nameof(applicationGroupProvider));
            Guard.ArgumentIsNotNull(openUrlInDefaultBrowser, nameof(openUrlInDefaultBrowser));
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            Guard.ArgumentIsNotNull(commandFactory, nameof(commandFactory));

            // Readonly fields can be passed as out arguments only inside a constructor, which is
            // why parsing happens here and not in a helper called later.
            ParseObjectName(AskObjectAction, out _isArchive, out _objectName, out _containedObjectName);

            AlertType = GetAlertType(AskObjectAction);

            DetectGroup = AskObjectAction.GetDetectGroup();
            Severity = AskObjectAction.GetAlertSeverity(AskObjectActionAlertType.Antimalware);

            var pid = AskObjectAction.nPID;
            // The same PID feeds both the process lookup, used for the restriction group, and the
            // name lookup.
            var appInfo = applicationInfoProvider.TryGetProcessInfo(pid);
            AppGroup = applicationGroupProvider.TryGetApplicationGroup(appInfo);
            AppName = applicationInfoProvider.TryGetApplicationName(pid).GetStringOrEmpty();
            AlertTracer.TraceProcessingInformation(
                AskObjectAction,
                "ObjectName={0}, AppName={1}, AppGroup={2}, HasAppGroup={3}",
                AskObjectAction.ObjectName, AppName, AppGroup, HasAppGroup);

            DenyCommand = alertContext.GetSelectActionCommand(ActionId.Deny);
            // The alert counts as cryptojacking when any category equals 1006U. An empty
            // Categories array gives false.
            IsCryptoJacking = Array.Exists(AskObjectAction.Categories, category => category == 1006U);
            // A new Lazy is built and read immediately on each execution, so the URL provider
            // factory is called every time the link opens. GetType().Name passes
            // "HttpScanAlertViewModel".
            CryptojackingLinkCommand = new NavigateExternalCommand(() => openUrlInDefaultBrowser.OpenExternalUrl(new Lazy<IThreatUrlProvider>(productUrlProvider).Value.CryptojackingInfoLink(), GetType().Name));
            AllowCommand = alertContext.GetSelectActionCommand(ActionId.Allow);

            // Phishing alerts get the phishing help link. Every other detection, including archive
            // downloads, gets the malware link.
            InformationCommand = AlertType == HttpAlertType.Antiphishing
                ? commandFactory.GetPhishingLinkCommand(this, AskObjectAction)
                : commandFactory.GetMalwareLinkCommand(this, AskObjectAction);
        }

        public HttpAlertType AlertType { get; private set; }

        public DetectGroup DetectGroup { get; private set; }

        public bool IsCryptoJacking { get; }

        /// <summary>
        ///     Url without subobjects (file in archive, objectand so on).
        /// </summary>
        public string Url => _objectName;

        public string ObjectInArchive => _containedObjectName;

        public bool IsArchive => _isArchive;

        public string AppName { get; private set; }

        public RestrictionGroup AppGroup { get; private set; }

        /// <summary>
        /// False only for HIPS_GROUP_UNKNOWN; any other group value counts as present.
        /// </summary>
        public bool HasAppGroup => RestrictionGroup.HIPS_GROUP_UNKNOWN != AppGroup;

        public bool ApplyToAll
        {
            // Only the APP_RESTRICTION bit is read here. The setter passes the current value
            // through UpdateFlag and stores the result back into the request.
            get => AskObjectAction.ApplyToAll.HasFlag(ApplyToAllFlags.APP_RESTRICTION);
            set => AskObjectAction.ApplyToAll = AskObjectAction.ApplyToAll.UpdateFlag(ApplyToAllFlags.APP_RESTRICTION, value);
        }

        public ICommand DenyCommand { get; private set; }

        public ICommand AllowCommand { get; private set; }

        public ICommand CryptojackingLinkCommand { get; }

        public ICommand InformationCommand { get; private set; }

        public override void ModifyViewModelTechnicalId(NorveVia.UI.Common.Statistic.UiEventStatistics.TechnicalIdBuilder builder)
        {
            // The flag is appended only when it is set, so an alert that is not cryptojacking
            // passes the builder to the base without it.
            if (IsCryptoJacking)
            {
                builder.AppendFlag(nameof(IsCryptoJacking), IsCryptoJacking);
            }

            base.ModifyViewModelTechnicalId(builder);
        }

        public override void ModifyCommandTechnicalId(NorveVia.UI.Core.Statistic.CommandInfo command, NorveVia.UI.Common.Statistic.UiEventStatistics.TechnicalIdBuilder builder)
        {
            base.ModifyCommandTechnicalId(command, builder);

            // RemoveFlag runs after the base call, so it acts on the builder the base has just
            // filled.
            builder.RemoveFlag();
        }

        private static HttpAlertType GetAlertType(AskObjectAction askAction)
        {
            return IsPhishingUrl(askAction)
                ? HttpAlertType.Antiphishing
                : HttpAlertType.MaliciousUrlFiltering;
        }

        private static bool IsPhishingUrl(AskObjectAction askAction)
        {
            // Exactly three phishing detect types match. Any other value, including an unknown
            // code, counts as not phishing.
            return askAction.DetectType switch
            {
                (uint)DetectType.DETYPE_URL_PHISHING or
                    (uint)DetectType.DETYPE_URL_PHISHING_SQB or
                    (uint)DetectType.DETYPE_URL_PHISHING_CHAIN_DETECT => true,
                _ => false,
            };
        }

        /// <summary>
        /// The defaults describe a plain object: the whole name as the URL and no archive part. The
        /// early returns below keep these defaults.
        /// </summary>
        private static void ParseObjectName(AskObjectAction askAction, out bool isObjectArchive, out string objectName, out string containedObjectName)
        {
            isObjectArchive = false;
            objectName = askAction.ObjectName;
            containedObjectName = string.Empty;

            // skip phishing detects and empty objects
            if (IsPhishingUrl(askAction) || string.IsNullOrEmpty(askAction.ObjectName))
            {
                return;
            }

            // RemoveEmptyEntries drops empty pieces caused by leading, trailing or repeated
            // separators. The example below splits into five parts: "hxxp:", "domain.name",
            // "pathToArc1.zip", "nestedArc2.zip" and "notexeFile.cs.txt.exe".
            var downloadedObjectInfo = askAction.ObjectName.Split(new[] { "//" }, StringSplitOptions.RemoveEmptyEntries);

            // a possible format of file name for archive object:
            // "hxxp://domain.name//pathToArc1.zip//nestedArc2.zip//notexeFile.cs.txt.exe",
            // where "hxxp://domain.name" - current url,
            // "//" - service symbol for separating objectname on parts
            // all parts after the url (pathToArc1.zip//nestedArc2.zip//notexeFile.cs.txt.exe) are taken as the object in archive

            const int nonArchiveItemsCount = 2;
            if (downloadedObjectInfo.Length < 3)
            {
                return;
            }

            isObjectArchive = true;
            objectName = downloadedObjectInfo[0] + "//" + downloadedObjectInfo[1];
            // Joins the parts from index 2 onward. For the example the count is 5 - 2 = 3, giving
            // "pathToArc1.zip//nestedArc2.zip//notexeFile.cs.txt.exe"; any repeated separators
            // have already collapsed into one "//".
            containedObjectName = string.Join("//", downloadedObjectInfo, nonArchiveItemsCount, downloadedObjectInfo.Length - nonArchiveItemsCount);
        }
    }
}
