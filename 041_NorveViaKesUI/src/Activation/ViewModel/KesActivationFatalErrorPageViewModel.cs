using NorveVia.Kes.UI.Activation.Services;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Activation.ViewModel
{
    /// <summary>
    /// View model for a fatal error page.
    /// </summary>
    public sealed class KesActivationFatalErrorPageViewModel : KesActivationErrorPageViewModelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KesActivationFatalErrorPageViewModel"/> class.
        /// </summary>
        /// <param name="context"> Activation context. </param>
        /// <param name="errorCode"> Error code. </param>
        /// <param name="licenseStateProvider"> License state provider. </param>
        /// <exception cref="ArgumentNullException"> Context is null. </exception>
        /// <exception cref="ArgumentException"> Error equals to ResultCode.sOk. </exception>
        /// <exception cref="ArgumentNullException"> licenseStateProvider is null. </exception>
        public KesActivationFatalErrorPageViewModel(
            KesLicenseActivationContext context,
            ResultCode errorCode,
            KesLicenseStateProvider licenseStateProvider) :
            base(context, errorCode, licenseStateProvider)
        {
            // Tracing sits after the base constructor, so it runs only for arguments that passed
            // the base guards.
            KesActivationTracer.TraceInformation($"Activation fatal error {errorCode}");
        }

        /// <inheritdoc />
        public override bool CanRestartActivation => Error != ResultCode.sKvcLicenseAlreadyUsed;

        /// <inheritdoc />
        public override bool SuppressPreinstalledCodeActivationOnActivationRestart => true;
    }
}
