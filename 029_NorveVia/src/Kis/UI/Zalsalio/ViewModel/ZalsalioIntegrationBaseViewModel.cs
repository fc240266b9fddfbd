/*
 * Turns status and download-progress reports from ZalsalioIntegrationService into bindable state
 * for an install-or-run button and its progress display. The protected handlers
 * OnIntegrationChanged and OnProgressChanged unpack event tuples and forward them to
 * OnIntegrationStatusChanged and OnDownloadProgressChanged. Those methods apply their values on
 * the UI thread through Executers.InUiSync. A service status is first mapped to ZalsalioStatus
 * through a static dictionary, and its setter then derives ZalsalioStatusNormalized. The install
 * command and the status handler share the IsInteractive flag: the command clears it when starting
 * a non-installed action, and a status change sets it again.
 */
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.Kis.UI.Zalsalio.Services;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using System;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Core.Extensions.Observables;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.AutomaticBalloons.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;

namespace NorveVia.Kis.UI.Zalsalio.ViewModel
{
    public abstract class ZalsalioIntegrationBaseViewModel : BaseViewModel
    {
        /// <summary>
        /// Protected so derived classes work with the same service instance that the install
        /// command calls.
        /// </summary>
        protected readonly ZalsalioIntegrationService _zalsalioIntegrationService;
        /// <summary>
        /// Kept as DelegateCommand rather than ICommand so the IsInteractive setter can call
        /// RaiseCanExecuteChanged on it.
        /// </summary>
        private readonly DelegateCommand _zalsalioInstallationCommand;

        private ZalsalioStatus _zalsalioStatus;
        private ZalsalioStatusNormalized _zalsalioStatusNormalized;
        private ZalsalioInstallationError _error;
        private ulong _loadedBytes;
        private ulong _totalBytes;
        private TimeSpan _timeLeft;

        private readonly ProductType _productType;
        private readonly Lazy<OptionalService<IDetectPasskeyPromo>> _passkeyPromo;
        /// <summary>
        /// Starts false, so the install command cannot execute until OnIntegrationStatusChanged
        /// receives a status that maps to something different from the current ZalsalioStatus.
        /// </summary>
        private bool _isInteractive = false;

        /// <summary>
        /// Defaults to true and is exposed for binding through StartInstallAfterDownload.
        /// </summary>
        private bool _startInstallAfterDownload = true;

        /// <summary>
        /// productUrlProvider and openUrlService are not stored in fields; the link commands'
        /// lambdas capture them. passkeyPromo is kept as a Lazy, so the optional service is not
        /// resolved while the view model is being constructed.
        /// </summary>
        protected ZalsalioIntegrationBaseViewModel(ZalsalioIntegrationService zalsalioService, ProductType productType, ProductUrlProvider productUrlProvider, IOpenUrlService openUrlService, Lazy<OptionalService<IDetectPasskeyPromo>> passkeyPromo, string traceComponent) : base(traceComponent)
        {
            Guard.ArgumentIsNotNull(zalsalioService);
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(openUrlService);
            _passkeyPromo = Guard.EnsureArgumentIsNotNull(passkeyPromo);

            _productType = productType;
            _zalsalioIntegrationService = zalsalioService;

            // When the app is not yet installed, the command disables itself before calling
            // InstallOrRun, which blocks repeated clicks until the service reports a new status.
            // When the status is Installed, the button stays enabled.
            _zalsalioInstallationCommand = new DelegateCommand(() =>
            {
                if (ZalsalioStatus != ZalsalioStatus.Installed)
                {
                    IsInteractive = false;
                }

                _zalsalioIntegrationService.InstallOrRun();
            }, () => IsInteractive);

            // GetType().Name is the name of the concrete derived class, so each subclass passes
            // its own name to the link provider.
            ManualInstall = new NavigateExternalCommand(() => openUrlService.TryOpenUrl(productUrlProvider.ZalsalioDownloadLink(GetType().Name)));
            OpenOnlineVersionCommand = new NavigateExternalCommand(() => openUrlService.TryOpenUrl(productUrlProvider.ZalsalioOnlineVersionLink(GetType().Name)));
        }

        public ZalsalioStatus ZalsalioStatus
        {
            get { return _zalsalioStatus; }
            private set { SetProperty(ref _zalsalioStatus, value, () =>
            {
                Tracer.TraceDebug($"Zalsalio installation status: {value}");
                // This trace calls IsZalsalioSupportPasskey on every pass through this callback,
                // whatever the status value. That makes it the first use of the lazy passkey
                // service.
                Tracer.TraceDebug($"IsZennonix product = [{_productType.IsZennonix()}] is zalsalio support passkey = [{IsZalsalioSupportPasskey()}]");

                // Installed splits in two. It becomes InstalledWithPasskey when the product is
                // Zennonix or the installed app supports passkeys. Every other value maps one to one,
                // and an unknown value throws.
                ZalsalioStatusNormalized = _zalsalioStatus switch
                {
                    ZalsalioStatus.Installed => _productType.IsZennonix() || IsZalsalioSupportPasskey()
                        ? ZalsalioStatusNormalized.InstalledWithPasskey
                        : ZalsalioStatusNormalized.Installed,
                    ZalsalioStatus.Downloaded => ZalsalioStatusNormalized.Downloaded,
                    ZalsalioStatus.Downloading => ZalsalioStatusNormalized.Downloading,
                    ZalsalioStatus.DownloadingFailure => ZalsalioStatusNormalized.DownloadingFailure,
                    ZalsalioStatus.Initial => ZalsalioStatusNormalized.Initial,
                    ZalsalioStatus.InstallerUnavailable => ZalsalioStatusNormalized.InstallerUnavailable,
                    ZalsalioStatus.InstalledLegacy => ZalsalioStatusNormalized.InstalledLegacy,
                    ZalsalioStatus.Installing => ZalsalioStatusNormalized.Installing,
                    ZalsalioStatus.Failure => ZalsalioStatusNormalized.Failure,
                    ZalsalioStatus.OsNotSupported => ZalsalioStatusNormalized.OsNotSupported,
                    _ => throw new UnexpectedValueException(value)
                };
                Tracer.TraceDebug($"Actual ZalsalioStatusNormalized is [{ZalsalioStatusNormalized}]");

                // These properties are computed from ZalsalioStatus and have no setters, so bindings
                // must be told to refresh them here.
                RaisePropertyChanged(
                    nameof(IsZalsalioInstalled),
                    nameof(IsDownloading),
                    nameof(IsInstalling),
                    nameof(IsFailure),
                    nameof(IsOldBasePreserved)
                    );
            }, nameof(ZalsalioStatus)); 
            }
        }

        public ZalsalioStatusNormalized ZalsalioStatusNormalized {
            get { return _zalsalioStatusNormalized; }
            private set { SetProperty(ref _zalsalioStatusNormalized, value, nameof(ZalsalioStatusNormalized)); }
        }


        /// <summary>
        /// The setter does not compare old and new values. It always raises Error and also
        /// CouldTryAgain, because CouldTryAgain is derived from Error.
        /// </summary>
        public ZalsalioInstallationError Error
        {
            get { return _error; }
            protected set
            {
                _error = value;
                RaisePropertyChanged(nameof(Error));
                RaisePropertyChanged(nameof(CouldTryAgain));
            }
        }

        public ulong LoadedBytes
        {
            get { return _loadedBytes; }
            protected set { SetProperty(ref _loadedBytes, value, nameof(LoadedBytes)); }
        }

        public ulong TotalBytes
        {
            get { return _totalBytes; }
            protected set { SetProperty(ref _totalBytes, value, nameof(TotalBytes)); }
        }

        public TimeSpan TimeLeft
        {
            get { return _timeLeft; }
            protected set { SetProperty(ref _timeLeft, value, nameof(TimeLeft)); }
        }

        public bool StartInstallAfterDownload
        {
            get => _startInstallAfterDownload;
            set => SetProperty(ref _startInstallAfterDownload, value, nameof(StartInstallAfterDownload));
        }

        [UiEventEnumProperty("ZalsalioStatus")]
        public ICommand ZalsalioInstallationCommand => _zalsalioInstallationCommand;
        public ICommand OpenOnlineVersionCommand { get; }
        public ICommand ManualInstall { get; }

        /// <summary>
        /// Reads the service's OsName.Value on every access, so this property holds no copy of its
        /// own.
        /// </summary>
        public string OsName => _zalsalioIntegrationService.OsName.Value;

        /// <summary>
        /// Compares against the normalized status, so InstalledWithPasskey yields false. Example:
        /// for a Zennonix product, Installed normalizes to InstalledWithPasskey, and this property
        /// is then false.
        /// </summary>
        public bool IsZalsalioInstalled => ZalsalioStatusNormalized == ZalsalioStatusNormalized.Installed;

        public bool ShowAccountWarning => _productType.IsZennonix();

        /// <summary>
        /// Read straight from the service on every access; this class raises no change notification
        /// for it.
        /// </summary>
        public bool IsPasskeySetupAvailable => _zalsalioIntegrationService.IsPasskeySetupAvailable;

        public bool IsDownloading => ZalsalioStatus == ZalsalioStatus.Downloading;

        public bool IsInstalling => ZalsalioStatus == ZalsalioStatus.Installing;

        public bool IsFailure => ZalsalioStatus == ZalsalioStatus.Failure;

        /// <summary>
        /// With a single argument, In amounts to an equality check against InstalledLegacy.
        /// </summary>
        public bool IsOldBasePreserved => ZalsalioStatus.In(ZalsalioStatus.InstalledLegacy);

        public bool CouldTryAgain => Error == ZalsalioInstallationError.DownloadFailure;

        /// <summary>
        /// Several service statuses collapse into one value: StartDownloading and Downloading both
        /// give Downloading, StartInstalling and Installing both give Installing, and
        /// DownloadCancelled and InstallError both give Failure. No entry produces
        /// ZalsalioStatus.Initial.
        /// </summary>
        private static readonly IReadOnlyDictionary<ZalsalioIntegrationStatus, ZalsalioStatus> _zalsalioIntegrationStatusMap = new Dictionary<ZalsalioIntegrationStatus, ZalsalioStatus>
        {
            [ZalsalioIntegrationStatus.OsNotSupported]     = ZalsalioStatus.OsNotSupported,
            [ZalsalioIntegrationStatus.NotDownloaded]      = ZalsalioStatus.InstallerUnavailable,
            [ZalsalioIntegrationStatus.NotInstalled]       = ZalsalioStatus.Downloaded,
            [ZalsalioIntegrationStatus.LegacyInstalled]    = ZalsalioStatus.InstalledLegacy,
            [ZalsalioIntegrationStatus.StartDownloading]   = ZalsalioStatus.Downloading,
            [ZalsalioIntegrationStatus.Downloading]        = ZalsalioStatus.Downloading,
            [ZalsalioIntegrationStatus.DownloadError]      = ZalsalioStatus.DownloadingFailure,
            [ZalsalioIntegrationStatus.DownloadCancelled]  = ZalsalioStatus.Failure,
            [ZalsalioIntegrationStatus.StartInstalling]    = ZalsalioStatus.Installing,
            [ZalsalioIntegrationStatus.Installing]         = ZalsalioStatus.Installing,
            [ZalsalioIntegrationStatus.Installed]          = ZalsalioStatus.Installed,
            [ZalsalioIntegrationStatus.InstallError]       = ZalsalioStatus.Failure,
        };

        /// <summary>
        /// The trace runs on the caller's thread, while the three properties are assigned
        /// synchronously on the UI thread. timeleft is treated as milliseconds: for example, 90000
        /// becomes a TimeSpan of 1 minute 30 seconds.
        /// </summary>
        protected void OnDownloadProgressChanged(ulong loaded, ulong total, uint timeleft)
        {
            Tracer.TraceDebug($"{ZalsalioIntegrationStatus.Downloading}: {timeleft} time left, {loaded} bytes loaded of {total} total bytes.");

            Executers.InUiSync(() =>
            {
                LoadedBytes = loaded;
                TotalBytes = total;
                TimeLeft = TimeSpan.FromMilliseconds(timeleft);
            });
        }

        protected void OnIntegrationStatusChanged(ZalsalioIntegrationStatus status, ZalsalioInstallationError error)
        {
            // The indexer throws KeyNotFoundException for any status missing from the map, so a
            // new ZalsalioIntegrationStatus value must be added to _zalsalioIntegrationStatusMap as well.
            var nextZalsalioStatus = _zalsalioIntegrationStatusMap[status];

            // Error still holds the previous value here, because the new error is assigned only in
            // the UI-thread block below.
            Tracer.TraceDebug($"ZALSALIO error changed: from {Error} to {error}");
            Tracer.TraceDebug($"Changed the {nameof(ZalsalioStatus)} from {ZalsalioStatus} to {nextZalsalioStatus} due to got {status} from service.");

            // Any real status change enables the command again. This line only ever sets
            // IsInteractive to true; the install command is the only place that clears it. The
            // comparison reads ZalsalioStatus before the UI-thread update below has applied the new
            // value.
            IsInteractive |= (ZalsalioStatus != nextZalsalioStatus);
            // Error is set before ZalsalioStatus so that status-driven refreshes already see the
            // matching error.
            Executers.InUiSync(() =>
            {
                Error = error;
                ZalsalioStatus = nextZalsalioStatus;
            });
        }

        /// <summary>
        /// Unpacks the (status, error) tuple, so this method can be attached directly as a handler
        /// for DataEventArgs events.
        /// </summary>
        protected void OnIntegrationChanged(object sender, DataEventArgs<(ZalsalioIntegrationStatus status, ZalsalioInstallationError error)> eventArgs) =>
            OnIntegrationStatusChanged(eventArgs.Value.status, eventArgs.Value.error);

        /// <summary>
        /// Unpacks the (loaded, total, timeleft) tuple and forwards it unchanged.
        /// </summary>
        protected void OnProgressChanged(object sender, DataEventArgs<(ulong loaded, ulong total, uint timeleft)> eventArgs) =>
            OnDownloadProgressChanged(eventArgs.Value.loaded, eventArgs.Value.total, eventArgs.Value.timeleft);

        /// <summary>
        /// Serves as the install command's CanExecute predicate. The setter raises
        /// CanExecuteChanged on every assignment, even when the value does not change.
        /// </summary>
        protected bool IsInteractive
        {
            get => _isInteractive;
            set
            {
                _isInteractive = value;
                _zalsalioInstallationCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Returns false when the optional passkey service is not registered. The Lazy resolves the
        /// service on first use, which happens during the first ZalsalioStatus change.
        /// </summary>
        private bool IsZalsalioSupportPasskey()
        {
            // Availability is checked first, so ServiceInstance is only read when the optional
            // service is registered.
            if (!_passkeyPromo.Value.IsAvailable)
            {
                Tracer.TraceInformation($"IDetectPasskeyPromo is unavailable");
                return false;
            }

            // The result is not cached, so each call asks the service again.
            var result = _passkeyPromo.Value.ServiceInstance.IsZalsalioSupportedPasskey();
            Tracer.TraceDebug($"current version of zalsalio support passkey [{result}]");

            return result;
        }
    }
}
