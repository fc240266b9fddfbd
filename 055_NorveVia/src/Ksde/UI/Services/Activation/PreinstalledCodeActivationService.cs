/*
 * Offers activation parameters built from a preinstalled activation code, and can wipe that code.
 * The parameters are computed at construction and recomputed on the UI thread whenever the license
 * service reports a license change. They hold a value only when a code is available, decrypts with
 * sOk, and the license service is initialized with a license type eligible for code activation.
 * Clearing removes the stored code and resets the parameters to None.
 */
using NorveVia.Ksde.UI.Activation.ViewModel;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Ksde.UI.Services.Activation
{
    /// <summary>
    /// Service that provides activation parameters if there is preinstalled code and can clear it
    /// </summary>
    public sealed class PreinstalledCodeActivationService
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.CodeActivation);

        private readonly IPreinstalledCodeInfoProvider _codeInfoProvider;
        private readonly IPreinstalledCodeWriter _codeWriter;
        private readonly LicenseStateService _licenseStateService;

        // It`s bad pattern to use viewmodel here, but PreinstalledCodeActivationService use eka directly
        public Option<ActivationViewModelParameters> ActivationParameters { get; set; } = Option<ActivationViewModelParameters>.None;

        public PreinstalledCodeActivationService(IPreinstalledCodeInfoProvider codeInfoProvider, IPreinstalledCodeWriter codeWriter, LicenseStateService licenseStateService)
        {
            Guard.ArgumentIsNotNull(codeInfoProvider, null, nameof(codeInfoProvider));
            Guard.ArgumentIsNotNull(codeWriter, null, nameof(codeWriter));
            Guard.ArgumentIsNotNull(licenseStateService, null, nameof(licenseStateService));

            _codeInfoProvider = codeInfoProvider;
            _codeWriter = codeWriter;
            _licenseStateService = licenseStateService;

            // The first computation runs synchronously right after subscribing, so
            // ActivationParameters is already set when the constructor returns.
            _licenseStateService.LicenseInfoChanged += OnLicenseInfoChanged;
            UpdateActivationParameters();
        }

        public void ClearPreinstalledCode()
        {
            Trace.TraceInformation("Clear preinstalled code");
            _codeWriter.ClearPreinstalledCode();
            // Resetting to None stops callers from offering a code that has just been removed from
            // storage.
            ActivationParameters = Option<ActivationViewModelParameters>.None;
        }

        // Activation ARP trial --> full key unavailable
        private bool IsActivationAllowed => _licenseStateService.IsInitialized && _licenseStateService.LicenseType.IsEligibleForCodeActivation();


        private void UpdateActivationParameters()
        {
            // The checks short-circuit in order: decryption is tried only when a code is reported
            // available, and the license check runs only after decryption returns sOk. Any other
            // outcome yields None.
            if (_codeInfoProvider.IsPreinstalledCodeAvailable() &&
                _codeInfoProvider.GetDecryptedPreinstalledCode(out var code) == NorveVia.Platform.NativeInterop.Eka.ResultCode.sOk &&
                IsActivationAllowed)
            {
                Trace.TraceInformation("Preinstalled code is available and activation allowed");
                ActivationParameters = Option.Some(new ActivationViewModelParameters(code, ActivationCodeSource.PreinstalledCode));
            }
            else
                ActivationParameters = Option<ActivationViewModelParameters>.None;
        }

        private void OnLicenseInfoChanged(BaseLicenseType _, BaseLicenseType __)
        {
            // Both license types are ignored; the whole state is re-evaluated, posted to the UI
            // thread.
            Executers.InUiAsync(() => UpdateActivationParameters());
        }
    }
}
