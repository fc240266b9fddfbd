using System;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Integration.ViewModel.StateViewModel
{
    /// <summary>
    /// Shows the download progress of the integrated product while active, and lets the user cancel.
    /// </summary>
    public sealed class DownloadingViewModel : BaseViewModel, IActivationAware
    {
        private readonly IKlProductIntegrationService _integrationService;
        private readonly ComponentTracer _tracer;
        private KlProductInstallationStateEvents _events;
        private ulong _loadedBytes;
        private ulong _totalBytes;

        public DownloadingViewModel(ComponentTracer tracer, IKlProductIntegrationService integrationService)
        {
            Guard.ArgumentIsNotNull(tracer);
            Guard.ArgumentIsNotNull(integrationService);

            _tracer = tracer;
            _integrationService = integrationService;
            CancelCommand = new DelegateCommand(() => _integrationService.GetDownloader().CancelDownload());
        }

        public DelegateCommand CancelCommand { get; }

        public ulong LoadedBytes
        {
            get => _loadedBytes;
            private set => SetProperty(ref _loadedBytes, value);
        }

        /// <summary>
        /// Zero while the size is unknown.
        /// </summary>
        public ulong TotalBytes
        {
            get => _totalBytes;
            private set => SetProperty(ref _totalBytes, value);
        }

        public void Activate()
        {
            _events = _integrationService.Subscribe();
            _events.ProgressChangedEvent += OnProgressChanged;
        }

        public void Deactivate()
        {
            if (_events == null)
                return;

            _events.ProgressChangedEvent -= OnProgressChanged;
            _events.Dispose();
            _events = null;
        }

        private void OnProgressChanged(ulong loadedBytes, ulong totalBytes, uint timeLeft)
        {
            InUiAsync(() =>
            {
                LoadedBytes = loadedBytes;
                TotalBytes = totalBytes;
                _tracer.TraceInformation($"Downloading: {loadedBytes} from {totalBytes}");
            });
        }
    }
}
