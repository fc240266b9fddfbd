/*
 * A tree-item view model for one application in application control. It shows file details, icon,
 * popularity, signature, network traffic, start permission and launch chain. Text and size fields
 * come from one module-info task per application through AsyncReadOnlyField placeholders. Icon,
 * user count, signature and traffic come from AsyncLazy values; one-shot handlers copy each into a
 * nullable cache and raise the matching property changes. The start permission is read from and
 * written to the application control session, and disabling a system application needs a
 * confirmation first. The constructor has to assign the provider and the lazies before it builds
 * the fields and subscribes.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager.Notifications;
using NorveVia.Kis.UI.NetworkMonitor.ViewModel;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Common.Threading;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Visuals.Controls.HyperlinkSequenceControl;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager
{
    // Option<T> stands in NorveVia.UI.Core too; this file uses the Eka one.
    using NorveVia.UI.Framework.Eka.Optional;
    public sealed class ApplicationViewModel : ApplicationTreeItem
    {
        /// <summary>
        /// Supplies the lazies, the module info and the launch-chain lookups. GetModuleInfoAsync
        /// reads it whenever a field asks for data.
        /// </summary>
        private readonly ApplicationStaticInfoProvider _applicationStaticInfoProvider;
        private readonly ProductApplicationRecognizer _productApplicationRecognizer;
        /// <summary>
        /// These four lazies are obtained once in the constructor. Each backs one nullable cache
        /// below, and the getters read their Value until that cache is filled.
        /// </summary>
        private readonly AsyncLazy<ImageSource> _asyncLazyFileIcon;
        private readonly AsyncLazy<Option<ModuleSignatureInfo>> _asyncLazyModuleSignatureInfo;
        private readonly AsyncLazy<uint> _asyncLazyKsnUserCount;
        private readonly AsyncLazy<FirewallStatisticsService.TrafficCount> _asyncLazyTrafficCount;

        /// <summary>
        /// Assigned in InitializeAsyncFields rather than at declaration. Each field shows a
        /// placeholder until its projection of the module info is available, then raises its own
        /// property change.
        /// </summary>
        private AsyncReadOnlyField<string> _name;
        private AsyncReadOnlyField<string> _description;
        private AsyncReadOnlyField<string> _vendor;
        private AsyncReadOnlyField<string> _productName;
        private AsyncReadOnlyField<string> _version;
        private AsyncReadOnlyField<DateTime> _creationTime;
        private AsyncReadOnlyField<ulong> _fileSize;

        /// <summary>
        /// Null means the matching lazy has not reported a value through its handler yet. The
        /// public getters then read the lazy's current Value instead of the cache.
        /// </summary>
        private ImageSource? _fileIcon;
        private SignatureInfo? _signatureInfo;
        private uint? _ksnUserCount;
        private ulong? _totalNetworkTraffic;
        private ulong? _incomingNetworkTraffic;
        private ulong? _outgoingNetworkTraffic;
        private bool? _isNorveViaApplication;
        private readonly IPlatformViewNavigator _viewNavigator;
        /// <summary>
        /// Last start status known to this instance. It starts as true, and the getter keeps it
        /// when the session query fails.
        /// </summary>
        private bool _isStartAllowed = true;
        /// <summary>
        /// Raised only when a system application's start is being disabled. The actual change is
        /// passed to it as a callback.
        /// </summary>
        private readonly ConfirmationRequest<SystemApplicationChangesConfirmation>
            _systemApplicationChangesConfirmationRequest;
        /// <summary>
        /// Raised when a launch-chain link can no longer open the rules editor for its application.
        /// </summary>
        private readonly InteractionRequest _applicationWasMovedOrRemovedNotification;

        public ApplicationViewModel(ApplicationWrapper applicationWrapper,
            IApplicationControlSession applicationControlSession,
            IApplicationControlSessionFactory sessionFactory,
            ApplicationStaticInfoProvider applicationStaticInfoProvider,
            ProductApplicationRecognizer productApplicationRecognizer,
            IPlatformViewNavigator viewNavigator,
            ConfirmationRequest<SystemApplicationChangesConfirmation> systemApplicationChangesConfirmationRequest,
            InteractionRequest applicationWasMovedOrRemovedNotification)
            : base(applicationWrapper, applicationControlSession, sessionFactory)
        {
            Guard.ArgumentIsNotNull(applicationWrapper);
            Guard.ArgumentIsNotNull(applicationStaticInfoProvider);
            Guard.ArgumentIsNotNull(productApplicationRecognizer);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(systemApplicationChangesConfirmationRequest);
            Guard.ArgumentIsNotNull(applicationWasMovedOrRemovedNotification);

            // ApplicationId, used below for the traffic lazy, comes from the base class. That is
            // why the base constructor has to run first.
            Type = ApplicationTreeItemType.Application;

            FilePath = applicationWrapper.Name;
            // For a path such as C:\Tools\app.exe this gives app.exe. A string that fails
            // IsPathValid is kept whole as FileName, so later fallbacks still have text.
            FileName = LongPathFile.IsPathValid(FilePath) ? LongPathFile.GetFileName(FilePath) : FilePath;
            Directory = LongPath.GetParentPathUnchecked(FilePath);

            // The provider must be stored before InitializeAsyncFields, because the module-info
            // factory given to every field reads this field.
            _applicationStaticInfoProvider = applicationStaticInfoProvider;
            _productApplicationRecognizer = productApplicationRecognizer;
            _viewNavigator = viewNavigator;
            _asyncLazyFileIcon = _applicationStaticInfoProvider.GetFileIcon(applicationWrapper);
            _asyncLazyKsnUserCount = _applicationStaticInfoProvider.GetKsnUserCount(applicationWrapper);
            _asyncLazyModuleSignatureInfo = _applicationStaticInfoProvider.GetModuleSignatureInfo(applicationWrapper);
            _asyncLazyTrafficCount = _applicationStaticInfoProvider.GetTrafficCount(ApplicationId);
            _systemApplicationChangesConfirmationRequest = systemApplicationChangesConfirmationRequest;
            _applicationWasMovedOrRemovedNotification = applicationWasMovedOrRemovedNotification;

            // Subscription comes last. SubscribeOnValueChangedEvents dereferences the four lazies,
            // which stay null until the assignments above.
            InitializeAsyncFields();
            InitializeLaunchChain(applicationStaticInfoProvider);
            SubscribeOnValueChangedEvents();
        }

        public string FilePath { get; }

        public string FileName { get; }

        public string Directory { get; }

        public bool IsSystemApplication => ApplicationWrapper.IsSystemApplication;

        public bool HasLaunchChain => ApplicationWrapper.IsLaunchChain;

        public string Name => _name.Value;

        public string Description => _description.Value;

        public string Vendor => _vendor.Value;

        public string ProductName => _productName.Value;

        public string Version => _version.Value;

        public DateTime CreationTime => _creationTime.Value;

        public ulong FileSize => _fileSize.Value;

        /// <summary>
        /// Derived from the total, so it switches with it: BytesIn 1200 and BytesOut 300 give 1500,
        /// which makes this true. Zero traffic in both directions makes it false.
        /// </summary>
        public bool IsNetworkApplication => TotalNetworkTraffic != 0;

        public ImageSource FileIcon
        {
            // Reads the lazy directly until OnFileIconChanged caches the icon. After that, the
            // setter's equality check avoids repeat notifications.
            get => _fileIcon ?? GetFileIcon();
            private set
            {
                if (_fileIcon == value) return;

                _fileIcon = value;
                RaisePropertyChanged(nameof(FileIcon));
            }
        }

        public uint Popularity
        {
            // Same fallback pattern: before the count arrives, the getter returns whatever the
            // lazy currently holds.
            get => _ksnUserCount ?? _asyncLazyKsnUserCount.Value;
            private set
            {
                if (_ksnUserCount == value) return;

                _ksnUserCount = value;
                RaisePropertyChanged(nameof(Popularity));
            }
        }

        public ulong TotalNetworkTraffic
        {
            // Before the traffic handler runs, the total is recomputed on each read as incoming
            // plus outgoing.
            get => _totalNetworkTraffic ?? GetTotalNetworkTraffic();
            private set
            {
                // The setter raises three notifications because TotalNetworkTrafficUsage and
                // IsNetworkApplication are computed from this value and have no storage of their
                // own.
                if (_totalNetworkTraffic == value) return;

                _totalNetworkTraffic = value;
                RaisePropertyChanged(nameof(TotalNetworkTraffic));
                RaisePropertyChanged(nameof(TotalNetworkTrafficUsage));
                RaisePropertyChanged(nameof(IsNetworkApplication));
            }
        }

        public TrafficUsage TotalNetworkTrafficUsage => ApplicationTraffic.CalculateTrafficUsage(TotalNetworkTraffic);

        public ulong OutgoingNetworkTraffic
        {
            get => _outgoingNetworkTraffic ?? GetOutgoingNetworkTraffic();
            private set
            {
                if (_outgoingNetworkTraffic == value) return;

                _outgoingNetworkTraffic = value;
                RaisePropertyChanged(nameof(OutgoingNetworkTraffic));
                RaisePropertyChanged(nameof(OutgoingNetworkTrafficUsage));
            }
        }

        public TrafficUsage OutgoingNetworkTrafficUsage => ApplicationTraffic.CalculateTrafficUsage(OutgoingNetworkTraffic);

        public ulong IncomingNetworkTraffic
        {
            get => _incomingNetworkTraffic ?? GetIncomingNetworkTraffic();
            private set
            {
                if (_incomingNetworkTraffic == value) return;

                _incomingNetworkTraffic = value;
                RaisePropertyChanged(nameof(IncomingNetworkTraffic));
                RaisePropertyChanged(nameof(IncomingNetworkTrafficUsage));
            }
        }

        public TrafficUsage IncomingNetworkTrafficUsage => ApplicationTraffic.CalculateTrafficUsage(IncomingNetworkTraffic);

        /// <summary>
        /// Unlike the other cached properties, the setter has no equality check, so every
        /// assignment raises a change.
        /// </summary>
        public SignatureInfo SignatureInfo
        {
            get => _signatureInfo ?? GetSignatureInfo();
            private set
            {
                _signatureInfo = value;
                RaisePropertyChanged(nameof(SignatureInfo));
            }
        }

        public override bool IsStartAllowed
        {
            get
            {
                var selfStartPermission = new SelfStartPermission();
                if (ApplicationControlSession.GetApplicationStartStatus(Id, ref selfStartPermission))
                {
                    // A Default (unset) status counts as not allowed, the same as Deny. If the
                    // session query fails, the last cached value is returned instead, which is
                    // true until something sets it.
                    _isStartAllowed = selfStartPermission.Status != HipsApplicationStartStatus.Deny && selfStartPermission.Status != HipsApplicationStartStatus.Default;
                }
                return _isStartAllowed;
            }
            set
            {
                if (_isStartAllowed == value) return;

                // Only disabling a system application goes through confirmation. The setter
                // returns without touching the cache or the session, and
                // ChangeIsStartAllowed(false) runs only if the request invokes the callback.
                // Enabling, or any change to a non-system application, is applied at once.
                if (IsSystemApplication && !value)
                {
                    _systemApplicationChangesConfirmationRequest.Raise(new SystemApplicationChangesConfirmation(SystemApplicationChangesConfirmation.ConfirmationType.StartDisabled),
                        () => ChangeIsStartAllowed(false));
                    return;
                }

                ChangeIsStartAllowed(value);
            }
        }

        public ReadOnlyObservableCollection<HyperlinkViewModel> LaunchChain { get; private set; }

        public bool IsNorveViaApplication
        {
            get => _isNorveViaApplication ?? GetEvnobexLabApplicationFlag();
            // GetValueOrDefault treats an unset cache as false. So the first assignment of false
            // raises no notification, while the first assignment of true does.
            set
            {
                var shouldRaiseEvent = _isNorveViaApplication.GetValueOrDefault() != value;
                _isNorveViaApplication = value;

                if (shouldRaiseEvent)
                {
                    RaisePropertyChanged(nameof(IsNorveViaApplication));
                }
            }
        }

        public override object Clone()
        {
            // The copy gets the same subscriptions the constructor makes, so its own handlers are
            // attached to every lazy that has no value yet.
            var newApplicationViewModel = (ApplicationViewModel)base.Clone();
            newApplicationViewModel.SubscribeOnValueChangedEvents();

            return newApplicationViewModel;
        }

        protected override void OnSelfStartPermissionChanged()
        {
            // Raising the notification makes bindings re-read the getter, and the getter queries
            // the session again instead of trusting the cache.
            RaisePropertyChanged(nameof(IsStartAllowed));
        }

        private void SubscribeOnValueChangedEvents()
        {
            SubscribeOnValueCreatedAndChangedEvent(_asyncLazyFileIcon, OnFileIconChanged);
            SubscribeOnValueCreatedAndChangedEvent(_asyncLazyKsnUserCount, OnKsnUserCountChanged);
            SubscribeOnValueCreatedAndChangedEvent(_asyncLazyModuleSignatureInfo, OnModuleSignatureInfoChanged);
            SubscribeOnValueCreatedAndChangedEvent(_asyncLazyTrafficCount, OnTotalNetworkTrafficChanged);
        }

        private void SubscribeOnValueCreatedAndChangedEvent<T>(AsyncLazy<T> asyncLazy, DataEventHandler<T> eventHandler)
        {
            // A lazy that already holds a value gets no handler. Its getter keeps reading the
            // lazy's Value, which already holds the result.
            if (asyncLazy.IsValueCreated) return;

            asyncLazy.ValueCreatedAndChangedEvent += eventHandler;
        }

        private HyperlinkViewModel CreateHyperlinkViewModel(ulong appId, Task<Option<ModuleInfo>> task)
        {
            // The action fires when a link is clicked. If the rules editor cannot be opened for
            // that id, the user gets the moved-or-removed notification instead.
            Action navigateToAppAction = () =>
            {
                if (!_viewNavigator.TryShowApplicationRulesEdit(appId))
                {
                    _applicationWasMovedOrRemovedNotification.Raise();
                }
            };
            // The link starts labelled with the numeric id, for example 42 becomes "42". The
            // invariant culture keeps the label free of group separators.
            var vm = new HyperlinkViewModel(appId.ToString(CultureInfo.InvariantCulture), navigateToAppAction);

            // Once the module-info task completes, the label is replaced on the UI thread with the
            // application name. A task that yields None leaves the numeric label in place.
            task.ContinueOnUi(result => result.Do(value => vm.Name = GetApplicationName(value)));

            return vm;
        }

        /// <summary>
        /// One shared empty instance serves every application without a launch chain, so no
        /// collection is created per item.
        /// </summary>
        private static ReadOnlyObservableCollection<HyperlinkViewModel> EmptyLaunchSequence { get; } = new
            ReadOnlyObservableCollection<HyperlinkViewModel>(new ObservableCollection<HyperlinkViewModel>());

        private void InitializeLaunchChain(ApplicationStaticInfoProvider applicationStaticInfoProvider)
        {
            if (!HasLaunchChain)
            {
                LaunchChain = EmptyLaunchSequence;
            }
            else
            {
                // The first entry of the chain is skipped, so a chain [7, 12, 30] produces links
                // only for 12 and 30. ToArray makes sure the ids are enumerated once, for both the
                // lookups and the zip.
                var applicationIds = ApplicationWrapper.LaunchChain.Skip(1).ToArray();
                // Select is lazy: GetModuleInfoAsync runs once per id only when the zip below is
                // materialised with ToArray.
                var tasks = applicationIds.Select(applicationStaticInfoProvider.GetModuleInfoAsync);
                var zip = applicationIds.Zip(tasks, (applicationId, moduleInfoOptionTask) => new { applicationId, moduleInfoOptionTask }).ToArray();
                LaunchChain = new ReadOnlyObservableCollection<HyperlinkViewModel>(new ObservableCollection<HyperlinkViewModel>(zip.Select(zip => CreateHyperlinkViewModel(zip.applicationId, zip.moduleInfoOptionTask))));
            }
        }

        private static class AsyncFieldsInitializationCommmandsProvider
        {
            private static string GetDescription(Option<ModuleInfo> optionalModuleInfo)
            {
                return optionalModuleInfo.Lift(moduleInfo => moduleInfo.VersionInfo.Description).GetStringOrEmpty();
            }

            private static string GetVendor(Option<ModuleInfo> optionalModuleInfo)
            {
                return optionalModuleInfo.Lift(moduleInfo => moduleInfo.VersionInfo.Vendor).GetStringOrEmpty();
            }

            private static string GetVersion(Option<ModuleInfo> optionalModuleInfo)
            {
                return optionalModuleInfo.Lift(moduleInfo => moduleInfo).Lift(module => module.VersionInfo.FileVersionString).GetStringOrEmpty();
            }

            private static DateTime GetCreationTime(Option<ModuleInfo> optionalModuleInfo)
            {
                // Without module info, the creation time comes from a default-constructed
                // ModuleTimesInfo passed through ToLocalTimeSafe.
                return optionalModuleInfo.Lift(moduleInfo => moduleInfo.TimesInfo).UnwrapOrCreate(() => new ModuleTimesInfo()).Create.ToLocalTimeSafe();
            }

            private static ulong GetFileSize(Option<ModuleInfo> optionalModuleInfo)
            {
                // Without module info, the size is read from a new ModuleInfo.
                return optionalModuleInfo.Lift(moduleInfo => moduleInfo).UnwrapOrCreate(() => new ModuleInfo()).Size;
            }

            /// <summary>
            /// Exposed as cached static delegates, so InitializeAsyncFields passes the same
            /// delegate instances for every application.
            /// </summary>
            public static Func<Option<ModuleInfo>, string> GetDescriptionCallback { get; } = GetDescription;
            public static Func<Option<ModuleInfo>, string> GetVendorCallback { get; } = GetVendor;
            public static Func<Option<ModuleInfo>, string> GetVersionCallback { get; } = GetVersion;
            public static Func<Option<ModuleInfo>, DateTime> GetCreationTimeCallback { get; } = GetCreationTime;
            public static Func<Option<ModuleInfo>, ulong> GetFileSizeCallback { get; } = GetFileSize;
        }

        private void InitializeAsyncFields()
        {
            // All seven fields get the same factory. The placeholders are the full wrapper name
            // for Name, empty strings for the text fields, DateTime.MinValue for the creation time
            // and 0 for the size.
            Func<Task<Option<ModuleInfo>>> getModuleInfoAsyncFunc = GetModuleInfoAsync;
            _name = AsyncReadOnlyField<string>.FromAsync(getModuleInfoAsyncFunc, GetName, () => RaisePropertyChanged(nameof(Name)), ApplicationWrapper.Name);
            _description = AsyncReadOnlyField<string>.FromAsync(getModuleInfoAsyncFunc, AsyncFieldsInitializationCommmandsProvider.GetDescriptionCallback, () => RaisePropertyChanged(nameof(Description)), string.Empty);
            _vendor = AsyncReadOnlyField<string>.FromAsync(getModuleInfoAsyncFunc, AsyncFieldsInitializationCommmandsProvider.GetVendorCallback, () => RaisePropertyChanged(nameof(Vendor)), string.Empty);
            _productName = AsyncReadOnlyField<string>.FromAsync(getModuleInfoAsyncFunc, GetProductName, () => RaisePropertyChanged(nameof(ProductName)), string.Empty);
            _version = AsyncReadOnlyField<string>.FromAsync(getModuleInfoAsyncFunc, AsyncFieldsInitializationCommmandsProvider.GetVersionCallback, () => RaisePropertyChanged(nameof(Version)), string.Empty);
            _creationTime = AsyncReadOnlyField<DateTime>.FromAsync(getModuleInfoAsyncFunc, AsyncFieldsInitializationCommmandsProvider.GetCreationTimeCallback, () => RaisePropertyChanged(nameof(CreationTime)), DateTime.MinValue);
            _fileSize = AsyncReadOnlyField<ulong>.FromAsync(getModuleInfoAsyncFunc, AsyncFieldsInitializationCommmandsProvider.GetFileSizeCallback, () => RaisePropertyChanged(nameof(FileSize)), 0);
        }

        private Task<Option<ModuleInfo>> GetModuleInfoAsync()
        {
            // Template applications skip the provider and get an already completed None. Their
            // fields resolve to the no-module results, so Name becomes FileName.
            return ApplicationWrapper.IsTemplateApplication ? Task.FromResult(Option.None<ModuleInfo>()) : _applicationStaticInfoProvider.GetModuleInfoAsync(ApplicationId);
        }

        private ImageSource GetFileIcon()
        {
            return _asyncLazyFileIcon.Value;
        }

        private static ComponentTracer Tracer { get; } = ComponentTracer.Get("ApplicationManager");

        /// <summary>
        /// The fallback order is Description, then Product, then FileName. With an empty
        /// description and product "Tools Suite" the name is "Tools Suite", and with both empty it
        /// is the file name.
        /// </summary>
        private string GetApplicationName(ModuleInfo moduleInfo)
        {
            if (string.IsNullOrEmpty(moduleInfo.VersionInfo.Description))
            {
                return string.IsNullOrEmpty(moduleInfo.VersionInfo.Product) ? FileName : moduleInfo.VersionInfo.Product;
            }

            return moduleInfo.VersionInfo.Description;
        }

        private string GetName(Option<ModuleInfo> optionalModuleInfo)
        {
            // Without module info the name falls back to FileName, which replaces the full-path
            // placeholder set in InitializeAsyncFields.
            return optionalModuleInfo.HasValue ? GetApplicationName(optionalModuleInfo.Value) : FileName;
        }

        private string GetProductName(Option<ModuleInfo> optionalModuleInfo)
        {
            // With module info, an empty Product falls back to FileName. Without module info this
            // lambda never runs, and the result is whatever GetStringOrEmpty gives for None.
            return optionalModuleInfo.Lift(moduleInfo => moduleInfo.VersionInfo).Lift(versionInfo => !string.IsNullOrEmpty(versionInfo.Product) ? versionInfo.Product : FileName).GetStringOrEmpty();
        }

        private SignatureInfo GetSignatureInfo()
        {
            // Some is converted with SignatureInfo.Create, and None becomes SignatureInfo.Unknown.
            return _asyncLazyModuleSignatureInfo.Value.Lift(SignatureInfo.Create).UnwrapOrCreate(() =>
                SignatureInfo.Unknown);
        }

        /// <summary>
        /// The sum uses ulong arithmetic over the lazy's BytesIn and BytesOut, read at the moment
        /// of the call.
        /// </summary>
        private ulong GetTotalNetworkTraffic() => GetIncomingNetworkTraffic() + GetOutgoingNetworkTraffic();

        private ulong GetIncomingNetworkTraffic() => _asyncLazyTrafficCount.Value.BytesIn;

        private ulong GetOutgoingNetworkTraffic() => _asyncLazyTrafficCount.Value.BytesOut;

        private bool GetEvnobexLabApplicationFlag()
        {
            string directory = ApplicationWrapper.Name;

            // An empty wrapper name, or one the recognizer rejects, gives false without reading
            // the signature lazy.
            if (string.IsNullOrEmpty(directory) || !_productApplicationRecognizer.IsProductApplication(directory))
            {
                return false;
            }

            // A None signature maps to null and so to false. Otherwise the result is whatever
            // IsModuleSignedByKL returns.
            return _asyncLazyModuleSignatureInfo.Value.LiftToNullable(x => x.IsModuleSignedByKL()) ?? false;
        }

        private void OnKsnUserCountChanged(object o, DataEventArgs<uint> e)
        {
            Popularity = e.Value;
            // Each handler unsubscribes itself after its first call, so later value changes of
            // that lazy no longer reach the cache.
            _asyncLazyKsnUserCount.ValueCreatedAndChangedEvent -= OnKsnUserCountChanged;
        }

        private void OnFileIconChanged(object o, DataEventArgs<ImageSource> e)
        {
            FileIcon = e.Value;
            _asyncLazyFileIcon.ValueCreatedAndChangedEvent -= OnFileIconChanged;
        }

        private void OnModuleSignatureInfoChanged(object o, DataEventArgs<Option<ModuleSignatureInfo>> e)
        {
            // Both values are read from the lazy's Value rather than from e.Value, using the same
            // helpers the getters use as fallbacks.
            IsNorveViaApplication = GetEvnobexLabApplicationFlag();
            SignatureInfo = GetSignatureInfo();
            _asyncLazyModuleSignatureInfo.ValueCreatedAndChangedEvent -= OnModuleSignatureInfoChanged;
        }

        private void OnTotalNetworkTrafficChanged(object o, DataEventArgs<FirewallStatisticsService.TrafficCount> e)
        {
            // The total is set first. Its setter also refreshes TotalNetworkTrafficUsage and
            // IsNetworkApplication, and the two directions follow with their own usage
            // notifications.
            TotalNetworkTraffic = GetTotalNetworkTraffic();
            IncomingNetworkTraffic = GetIncomingNetworkTraffic();
            OutgoingNetworkTraffic = GetOutgoingNetworkTraffic();
            _asyncLazyTrafficCount.ValueCreatedAndChangedEvent -= OnTotalNetworkTrafficChanged;
        }

        private void ChangeIsStartAllowed(bool value)
        {
            // The cache is updated before the session call, whatever that call returns.
            _isStartAllowed = value;

            // The status is always explicit, Allow or Deny, never Default. Inherited and Log are
            // switched off for this write.
            var permission = new SelfStartPermission
            {
                Inherited = false,
                Log = false,
                Status = _isStartAllowed ? HipsApplicationStartStatus.Allow : HipsApplicationStartStatus.Deny
            };

            ResultCode result = ApplicationControlSession.SetApplicationStartStatus(Id, permission);
            if (result.IsSucceeded())
            {
                // Only a successful write notifies the wrapper, which can lead back to
                // OnSelfStartPermissionChanged and a fresh read of the status.
                ApplicationWrapper.SelfStartPermissionChanged();
            }
            else
            {
                TraceAppInformation($"ChangeIsStartAllowed failed with: {result}");
                // Every failure is traced. A cancelled result stops there, and any other failure
                // also opens the error dialog with the result code.
                if (!result.IsCancelled())
                {
                    _viewNavigator.ShowSetStartAllowPermissionErrorDialog(
                        new Model.SetStartAllowPermissionResult(1, 1, result));
                }
            }
        }

        private void TraceAppInformation(string message)
        {
            // Prefixes each message with the item's Id. For id 15 a failure reads "App (id 15):
            // ChangeIsStartAllowed failed with: …" under the ApplicationManager tracer.
            Tracer.TraceInformation($"App (id {Id}): {message}");
        }
    }
}
