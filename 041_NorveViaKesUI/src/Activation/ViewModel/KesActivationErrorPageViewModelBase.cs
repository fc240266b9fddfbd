using NorveVia.Kes.UI.Activation.Services;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Activation.ViewModel
{
    /// <summary>
    /// Base view model for error pages.
    /// </summary>
    public abstract class KesActivationErrorPageViewModelBase : KesLicenseActivationPageViewModelBase,
        IKesActivationErrorContext
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KesActivationErrorPageViewModelBase"/> class.
        /// </summary>
        /// <param name="context"> Activation context. </param>
        /// <param name="errorCode"> Error code. </param>
        /// <param name="licenseStateProvider"> License state provider. </param>
        /// <exception cref="ArgumentNullException"> Context is null. </exception>
        /// <exception cref="ArgumentException"> Error equals to ResultCode.sOk. </exception>
        /// <exception cref="ArgumentNullException"> licenseStateProvider is null. </exception>
        protected KesActivationErrorPageViewModelBase(KesLicenseActivationContext context,
            ResultCode errorCode,
            KesLicenseStateProvider licenseStateProvider)
        {
            // Each guard throws before any state is stored, so a failed construction never leaves
            // a page with a missing scenario or error code.
            Guard.ArgumentIsNotNull(context, nameof(context));
            // An error page for a success code makes no sense; sOk is rejected here so every
            // derived page can rely on Error being a real failure.
            Guard.Argument(errorCode != ResultCode.sOk, $"Activation error can't be equal to {ResultCode.sOk}");
            Guard.ArgumentIsNotNull(licenseStateProvider, nameof(licenseStateProvider));

            ActivationScenario = context.ActivationScenario;
            Error = errorCode;

            // The license state is read once, at construction; IsRenewAvailable and IsSubscription
            // are snapshots and do not follow later license changes.
            var licenseState = licenseStateProvider.GetLicenseState(); 
            IsRenewAvailable = licenseState.IsLicenseRenewAvailable;
            IsSubscription = licenseState.IsActiveLicenseSubscription();
        }

        /// <summary>
        /// Gets the active activation scenario type.
        /// </summary> 
        public KesActivationScenarioType ActivationScenario { get; }

        /// <inheritdoc />
        public override bool CanRestartActivation => true;

        /// <summary>
        /// Gets error code.
        /// </summary>
        public ResultCode Error { get; }

        /// <summary>
        /// Gets license status: is license renewal available.
        /// </summary>
        public bool IsRenewAvailable { get; }

        /// <summary>
        /// Gets license status: is subscription
        /// </summary>
        public bool IsSubscription { get; }
    }
}
