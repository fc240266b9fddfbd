/*
 * Tutorial view model that asks the user to act on the license, either by activating a code or by
 * logging in to a Brineno account. Its read-only properties pass through state held by UcpService
 * and LicenseStateService, so the view shows what those services report at the time they are read.
 * Each command first runs Confirm from the ConfirmationObject base, which was built with the
 * onConfirmed delegate. It then asks ViewLauncher to open the next view.
 */
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System;

namespace NorveVia.Ksde.UI.Tutorial.ViewModel
{
    public sealed class TutorialLicenseActionRequestViewModel : ConfirmationObject
    {
        /// <summary>
        /// Same text as the constructor's onConfirmed parameter name.
        /// </summary>
        public const string OnConfirmedParameter = "onConfirmed";

        private readonly UcpService _ucpService;
        private readonly LicenseStateService _licenseStateService;
        private readonly ViewLauncher _viewLauncher;

        public TutorialLicenseActionRequestViewModel(UcpService ucpService, LicenseStateService licenseStateService, ViewLauncher viewLauncher, Action onConfirmed)
            : base(onConfirmed)
        {
            _ucpService = Guard.EnsureArgumentIsNotNull(ucpService);
            _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService);
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);

            // The commands are created in the constructor, so they are set before any binding
            // reads them, despite the null! initializers.
            InitializeCommands();
        }

        public bool IsRegisteredAndNotAnonymous => _ucpService.IsRegisteredAndNotAnonymous;

        public string BrinenoAccount => _ucpService.OwnerId;

        /// <summary>
        /// The LicenseType check runs only after the service reports it is initialized; until then
        /// this property is false.
        /// </summary>
        public bool IsCodeActivationAvailable => _licenseStateService.IsInitialized && _licenseStateService.LicenseType.IsEligibleForCodeActivation();

        public System.Windows.Input.ICommand ActivateCodeCommand { get; private set; } = null!;

        public System.Windows.Input.ICommand LoginToBrinenoCommand { get; private set; } = null!;

        private void InitializeCommands()
        {
            ActivateCodeCommand = new DelegateCommand(() =>
            {
                // Confirmation comes before the view opens, so the confirmation work is done
                // before the code activation view is shown.
                Confirm();
                _viewLauncher.ShowCodeActivationView(false);
            });

            LoginToBrinenoCommand = new DelegateCommand(() =>
            {
                // Follows the same order as ActivateCodeCommand: confirm first, then open the
                // login view.
                Confirm();
                _viewLauncher.ShowUcpLoginView();
            });
        }
    }
}
