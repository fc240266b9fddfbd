using NorveVia.Kes.UI.Activation.Services;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Activation.ViewModel
{
    /// <summary>
    /// View model for the recoverable error page.
    /// </summary> 
    public sealed class KesActivationRecoverableErrorPageViewModel : KesActivationErrorPageViewModelBase
    {
        private readonly KesActivationController _activationController;

        /// <summary>
        /// Initializes a new instance of the <see cref="KesActivationRecoverableErrorPageViewModel"/> class.
        /// </summary>
        /// <param name="context"> Activation context. </param>
        /// <param name="errorCode"> Error code. </param>
        /// <param name="activationController"> Activation controller. </param>
        /// <param name="licenseStateProvider"> License state provider. </param>
        /// <exception cref="ArgumentNullException"> Context is null. </exception>
        /// <exception cref="ArgumentException"> Error equals to ResultCode.sOk. </exception>
        /// <exception cref="ArgumentNullException"> activationController is null. </exception>
        /// <exception cref="ArgumentNullException"> licenseStateProvider is null. </exception>
        public KesActivationRecoverableErrorPageViewModel(
            KesLicenseActivationContext context,
            ResultCode errorCode,
            KesActivationController activationController,
            KesLicenseStateProvider licenseStateProvider) :
            base(context, errorCode, licenseStateProvider)
        {
            // This guard runs after the base constructor, so a null controller is reported only
            // once the context, error code and provider checks have passed.
            Guard.ArgumentIsNotNull(activationController, nameof(activationController));

            _activationController = activationController;

            // The command has no can-execute predicate, so retry stays enabled for as long as the
            // page is shown; the page does not stop repeated clicks.
            RetryCommand = new DelegateCommand(Retry);

            // The trace is written only once construction has succeeded, which keeps failed page
            // creations out of the activation log.
            KesActivationTracer.TraceInformation($"Activation recoverable error {errorCode}");
        }
        
        /// <summary>
        /// Gets the retry command.
        /// </summary> 
        public ICommand RetryCommand { get; }

        /// <summary>
        /// Retries the activation process.
        /// </summary> 
        private void Retry() => _activationController.Retry();
    }
}
