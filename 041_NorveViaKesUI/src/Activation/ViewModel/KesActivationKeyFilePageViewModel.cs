/*
 * Runs the key-file step of licence activation. A path, picked through the browse request or set
 * directly, is read into a byte buffer and test-added through the licensing service on a
 * background task. The result is posted back to the UI thread, where it sets validity, the error
 * code and a preview view model. Activation then passes the same buffer and check info to the
 * context and to the controller. IsBusy is set before the background check and cleared in its
 * continuation, and both commands are disabled while it is true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kes.UI.Activation.Services;
using NorveVia.Kes.UI.Activation.ViewModel.Hints;
using NorveVia.Kes.UI.Activation.ViewModel.Properties;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.ViewModel.Hints;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.Interactivity;

namespace NorveVia.Kes.UI.Activation.ViewModel
{
    /// <summary>
    /// View model for the page providing key file activation
    /// </summary>
    public sealed class KesActivationKeyFilePageViewModel : KesLicenseActivationPageViewModelBase, IKesActivationErrorContext
    {
        /// <summary>
        /// Check info from the last successful test check, or null after a failure or an empty
        /// path; activation and the preview providers use it as it is.
        /// </summary>
        internal CheckInfoT _checkInfo;
        string _keyFilePath;
        bool _isValidKeyFile;
        ResultCode _error;
        IList<byte> _licenseBuffer;
        bool _canActivateKeyFile;

        readonly IUnityContainer _container;
        readonly IProductLicensing _productLicensing;
        readonly KesLicenseActivationContext _context;
        readonly KesActivationController _activationController;

        public BrowseFileOrFolderRequest KeyFilePathInteractionRequest { get; }

        public KesActivationKeyFilePageViewModel(
            IUnityContainer container, 
            IProductLicensing productLicensing,
            KesLicenseActivationContext context, 
            KesLicenseStateProvider licenseStateProvider,
            KesActivationController activationController)
        {
            Guard.ArgumentIsNotNull(container);
            Guard.ArgumentIsNotNull(productLicensing);
            Guard.ArgumentIsNotNull(context);
            Guard.ArgumentIsNotNull(licenseStateProvider);
            Guard.ArgumentIsNotNull(activationController);

            KeyFilePathInteractionRequest = new BrowseFileOrFolderRequest();
            _container = container;
            _productLicensing = productLicensing;
            _context = context;
            _activationController = activationController;

            // The licence state is read only once, so IsRenewAvailable and IsSubscription keep
            // their construction-time values.
            CheckLicensesInfo checkLicenseInfo = licenseStateProvider.GetLicenseState();
            IsRenewAvailable = checkLicenseInfo.IsLicenseRenewAvailable;
            IsSubscription = checkLicenseInfo.IsActiveLicenseSubscription();

            BrowseKeyFileCommand = new RelayCommand(BrowseKeyFile, CanBrowseKeyFile);
            ActivateKeyCommand = new RelayCommand(ActivateKey, CanActivateKey);
        }

        public KesKeyFilePreviewLicenseInfoViewModel LicenseInfo { get; private set; }

        public string KeyFilePath
        {
            get => _keyFilePath;
            set
            {
                // Setting the same path again does nothing, so choosing the same file twice does
                // not re-run the check.
                if (_keyFilePath == value)
                    return;
                _keyFilePath = value;
                RaisePropertyChanged(nameof(KeyFilePath));
                // CheckKeyFile can set KeyFilePath back to null, which re-enters this setter once
                // with null and clears the state.
                CheckKeyFile();
            }
        }

        public bool IsValidKeyFile
        {
            get => _isValidKeyFile;
            private set
            {
                if (_isValidKeyFile == value)
                    return;
                _isValidKeyFile = value;
                RaisePropertyChanged(nameof(IsValidKeyFile));
            }
        }

        public ResultCode Error
        {
            get => _error;
            private set
            {
                if (_error == value)
                    return;
                _error = value;
                RaisePropertyChanged(nameof(Error));
            }
        }

        public IList<byte> LicenseBuffer
        {
            get => _licenseBuffer;
            private set
            {
                // Reference comparison: a new buffer read from the same file still raises a
                // change.
                if (ReferenceEquals(_licenseBuffer, value))
                    return;
                _licenseBuffer = value;
                RaisePropertyChanged(nameof(LicenseBuffer));
            }
        }

        public bool IsRenewAvailable { get; }
        public bool IsSubscription { get; }

        public ICommand BrowseKeyFileCommand { get; }
        public ICommand ActivateKeyCommand { get; }

        public override bool CanRestartActivation => true;

        /// <summary>
        /// An outside licence change restarts the flow only while no check or activation is
        /// running.
        /// </summary>
        public override bool ShouldRestartActivationOnLicenseChange => !IsBusy;

        /// <summary>
        /// Both CanExecute methods read IsBusy, so the UI must re-query them whenever it changes.
        /// </summary>
        protected override void OnBusyChanged()
        {
            (BrowseKeyFileCommand as RelayCommand)?.RaiseCanExecuteChanged();
            (ActivateKeyCommand as RelayCommand)?.RaiseCanExecuteChanged();
        }

        bool CanActivateKeyFile
        {
            get => _canActivateKeyFile;
            set
            {
                if (_canActivateKeyFile == value)
                    return;
                _canActivateKeyFile = value;
                RaisePropertyChanged(nameof(CanActivateKeyFile));
            }
        }

        /// <summary>
        /// The chosen path goes through the KeyFilePath setter, which starts the check.
        /// </summary>
        private void BrowseKeyFile() => KeyFilePathInteractionRequest.Raise((string resultPath) => KeyFilePath = resultPath);
        private bool CanBrowseKeyFile() => !IsBusy;

        private void ActivateKey()
        {
            // The context is told the key scenario has started before the controller activates
            // with the same buffer and check info.
            AssertIsNotBusyAndExecute(
                () =>
                {
                    _context.StartKeyActivationScenario(_licenseBuffer, _checkInfo);
                    _activationController.ActivateKey(_licenseBuffer, _checkInfo);
                }
            );
        }

        /// <summary>
        /// All four conditions must hold. For example, a key that passes the test check but whose
        /// check info fails IsValid shows a preview but cannot be activated.
        /// </summary>
        private bool CanActivateKey() => LicenseBuffer != null && IsValidKeyFile && CanActivateKeyFile && !IsBusy;

        private void CheckKeyFile()
        {
            // A blank or missing path clears the state: no check info, not valid, primary flag
            // true, and error left at sOk.
            if (string.IsNullOrWhiteSpace(_keyFilePath) || !File.Exists(_keyFilePath))
                Refresh(null, false, true);
            else
            {
                KesActivationTracer.TraceInformation("Checking key file");

                // The buffer is stored before the task starts because the worker reads it through
                // LicenseBuffer.
                LicenseBuffer = KesLicensingHelper.ReadKeyFile(_keyFilePath);
                if (LicenseBuffer == null)
                {
                    KesActivationTracer.TraceError("Key check failed - unable to read key file");
                    // An unreadable file resets the path to null, and the re-entered setter clears
                    // the rest of the state.
                    KeyFilePath = null;
                    return;
                }

                // Set on the UI thread before the task starts, so both commands are disabled at
                // once.
                IsBusy = true;
                Task.Factory.StartNew(
                    () =>
                    {
                        CheckLicensesResult result = new CheckLicensesResult();
                        SimulateInfoT simulateInfo = new SimulateInfoT { SimulationSource = SimulationSource.FromFile };
                        // The false flag and the FromFile simulation source make this a test check
                        // only; the service fills simulateInfo.CheckInfo, which the success branch
                        // passes to Refresh. An already added key (eKeyAlreadyAdded) counts as success, so a key that is
                        // already installed can still be previewed and activated.
                        ResultCode resultCode = _productLicensing.AddLicense(string.Empty, LicenseBuffer, false, ref result, simulateInfo);
                        if (resultCode != ResultCode.sOk && resultCode != ResultCode.eKeyAlreadyAdded)
                        {
                            // The result code is written to the trace in hexadecimal.
                            KesActivationTracer.TraceInformation($"Key file check failed. Error: {resultCode:X}");
                            // This failure keeps the service's result code as Error so the view
                            // can show it.
                            InUiAsync(
                                () => Refresh(null, false, true, resultCode));
                        }
                        else
                        {
                            CheckLicensesInfo checkLicensesInfo = new CheckLicensesInfo();
                            // The installed licences are read so that IsPrimaryLicense can compare
                            // the new key with the primary active and reserve keys.
                            _productLicensing.GetLicensesInfo(ref checkLicensesInfo);
                            KesActivationTracer.TraceInformation("Key file checked successfully");
                            InUiAsync(() => Refresh(simulateInfo.CheckInfo, true, IsPrimaryLicense(simulateInfo.CheckInfo, checkLicensesInfo)));
                        }
                    }).ContinueWith(
                        t =>
                        {
                            // The continuation runs whether or not the task faulted. An exception
                            // from AddLicense or GetLicensesInfo resets the state without an error
                            // code.
                            AggregateException ex = t.Exception;
                            if (ex != null)
                            {
                                KesActivationTracer.TraceError($"Key check failed - {ex.Flatten().InnerException}");
                                InUiAsync(() => Refresh(null, false, true));
                            }
                            // IsBusy is always cleared, queued after any Refresh posted above.
                            InUiAsync(() => IsBusy = false);
                        });
            }
        }

        /// <summary>
        /// CanActivateKeyFile is reset to false before the valid branch recomputes it, so a key
        /// checked earlier cannot leave it true. Errors default to sOk. LicenseInfo is rebuilt only
        /// on the valid branch.
        /// </summary>
        void Refresh(CheckInfoT checkInfo, bool isValidKeyFile, bool isPrimary, ResultCode errorCode = ResultCode.sOk)
        {
            _checkInfo = checkInfo;
            IsValidKeyFile = isValidKeyFile;
            CanActivateKeyFile = false;
            Error = errorCode;

            if (isValidKeyFile)
            {
                // Only the success path passes true, so checkInfo is not null here.
                CanActivateKeyFile = checkInfo.IsValid();
                RefreshLicenseInfo(isPrimary);
            }
        }

        private void RefreshLicenseInfo(bool isPrimary)
        {
            // Both providers are resolved with the current _checkInfo, so this must run after
            // Refresh has assigned it.
            var licensePropertiesProvider = _container.Resolve<KesKeyFileLicensePropertiesProvider>(
                new DependencyOverride(typeof(CheckInfoT), _checkInfo));

            var licenseHintsProvider = _container.Resolve<KesKeyFileLicenseHintsProvider>(
                new DependencyOverride(typeof(CheckInfoT), _checkInfo));

            // The preview receives ActivateKeyCommand so activation can be started from it. The
            // end-page parameters carry the check info, LicenseCell.Unknown and the primary flag.
            LicenseInfo = _container.Resolve<KesKeyFilePreviewLicenseInfoViewModel>(
                new DependencyOverride(typeof(ICommand), ActivateKeyCommand),
                new DependencyOverride(typeof(IEnumerable<BaseLicensePropertyInfo>), licensePropertiesProvider.GetLicenseProperties()),
                new DependencyOverride(typeof(IEnumerable<IKesLicenseHint>), licenseHintsProvider.GetLicenseHints()),
                new DependencyOverride<KesActivationEndPageParameters>(new KesActivationEndPageParameters(_checkInfo, LicenseCell.Unknown, isPrimary)));

            LicenseInfo.TraceLicensePropertiesAndHints();
            // LicenseInfo's private setter does not notify, so the change is raised here.
            RaisePropertyChanged(nameof(LicenseInfo));
        }

        /// <summary>
        /// Returns true when the key id equals the id of the primary active key or the primary
        /// reserve key. For example, a file holding the current reserve key yields true.
        /// </summary>
        private bool IsPrimaryLicense(CheckInfoT checkInfo, CheckLicensesInfo checkLicensesInfo)
        {
            var checkInfoId = checkInfo.KeyInfo.Id.KeyId;
            return checkInfoId.Equals(checkLicensesInfo.PrimaryLicenseInstanceInfo.ActiveLicenseCheckInfo.KeyInfo.Id.KeyId)
                || checkInfoId.Equals(checkLicensesInfo.PrimaryLicenseInstanceInfo.ReserveLicenseCheckInfo.KeyInfo.Id.KeyId);
        }
    }
}
