using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Zalsalio.StateMachine;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.SystemInfo;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Zalsalio.Services
{
    /// <summary>
    /// The password manager's integration as the screens see it: the state machine's status, error
    /// and download progress, and one user action that downloads, installs or runs the app, as the
    /// current state says. Events may be raised off the UI thread.
    /// </summary>
    public sealed class ZalsalioIntegrationService
    {
        private readonly IProductFeaturesProvider _productFeaturesProvider;
        private IZalsalioIntegrationStateMachine _stateMachine;

        public ZalsalioIntegrationService(
            IZalsalioIntegrationService zalsalioIntegrationService,
            ZalsalioInstallationDetectionEventsSubscription installationEventsSubscription,
            ZalsalioDownloadEventsSubscription downloadEventsSubscription,
            IProcessStarter processStarter,
            IProductFeaturesProvider productFeaturesProvider)
        {
            _productFeaturesProvider = Guard.EnsureArgumentIsNotNull(productFeaturesProvider);
            _stateMachine = new ZalsalioIntegrationStatusStateMachine(
                zalsalioIntegrationService,
                installationEventsSubscription,
                downloadEventsSubscription,
                processStarter);
            _stateMachine.StateChanged += (_, args) => IntegrationChanged(this, args);
            _stateMachine.DownloadProgressChanged += (_, args) => ProgressChanged(this, args);
        }

        public event DataEventHandler<(ZalsalioIntegrationStatus, ZalsalioInstallationError)> IntegrationChanged = delegate { };

        public event DataEventHandler<(ulong, ulong, uint)> ProgressChanged = delegate { };

        public ZalsalioIntegrationStatus Status => _stateMachine.GetState().State;

        public ZalsalioInstallationError Error => _stateMachine.GetState().InstallationError;

        /// <summary>
        /// The short name and version of the running OS (empty when unknown), read once.
        /// </summary>
        public Lazy<string> OsName { get; } = new Lazy<string>(() => LocalizedOsVersion.GetShortOsVersionString().GetStringOrEmpty());

        /// <summary>
        /// The passkey setup page is offered where the product has the passkey feature (the feature
        /// the passkey services are controlled by).
        /// </summary>
        public bool IsPasskeySetupAvailable => _productFeaturesProvider.IsFeatureAvailable(FeatureId.ZalsalioPassKey);

        public bool TryGetDownloadProgress(out (ulong receivedBytes, ulong totalBytes, uint speedMilliseconds) progress)
        {
            bool result = _stateMachine.TryGetDownloadProgress(out var downloadProgress);
            progress = downloadProgress;
            return result;
        }

        public void InstallOrRun()
        {
            _stateMachine = _stateMachine.OnUserInteraction();
        }
    }
}
