/*
 * Shows the Smart Protection agreement text and records the user's answer. A navigation host
 * passes parameters in through SetParameters. The accept and reject commands store the answer in
 * the state provider, and accept also runs the caller's callback. Both then leave the view by a
 * route chosen from the parameters' navigation context.
 */
using System.Windows.Input;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.EULA.ViewModel
{
    public sealed class SmartProtectionAgreementViewModel : NavigatableViewModel<SmartProtectionViewModelParameters>
    {
        public SmartProtectionAgreementViewModel(
            ISmartProtectionAgreementStateProvider smartProtectionAgreementStateProvider,
            AgreementsManager agreementsManager,
            NavigationControllers navigationControllers,
            ViewLauncher viewLauncher)
        {
            // The agreements manager is only used to load the text here, so it is checked but not
            // stored.
            Guard.ArgumentIsNotNull(agreementsManager, null, nameof(agreementsManager));
            _smartProtectionAgreementStateProvider = Guard.EnsureArgumentIsNotNull(smartProtectionAgreementStateProvider, null, nameof(smartProtectionAgreementStateProvider));
            _navigationControllers = Guard.EnsureArgumentIsNotNull(navigationControllers, null, nameof(navigationControllers));
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));

            // The text is loaded once, when the view model is built, and does not change
            // afterward.
            Text = agreementsManager.LoadAgreement(AgreementType.SmartProtection);

            AcceptCommand = new DelegateCommand(AcceptAgreement);
            RejectCommand = new DelegateCommand(RejectAgreement);
        }

        public string Text { get; }

        public ICommand AcceptCommand { get; }

        public ICommand RejectCommand { get; }

        public override void BuildOptions(NavigationOptionsBuilder builder)
        {
            // Asks the navigator not to keep this view in its history.
            builder.SetKeepInHistory(false);
        }

        /// <summary>
        /// This must run before either command fires, because AcceptAgreement, RejectAgreement and
        /// Close all read _parameters without a null check.
        /// </summary>
        public override void SetParameters(SmartProtectionViewModelParameters parameters)
        {
            _parameters = parameters;
        }

        private void AcceptAgreement()
        {
            _smartProtectionAgreementStateProvider.SetAccepted(true);
            // The answer is stored before the callback runs, so the callback sees the accepted
            // state. OnAccepted is null when the parameters were built without a callback, hence
            // the conditional call.
            _parameters.OnAccepted?.Invoke();

            Close();
        }

        private void RejectAgreement()
        {
            // Rejection runs no callback; only the stored state changes.
            _smartProtectionAgreementStateProvider.SetAccepted(false);

            Close();
        }

        private void Close()
        {
            // When opened from settings, the main window goes back to the previous page; at
            // startup, the main window is opened instead.
            if (_parameters.Context == SmartProtectionViewModelParameters.NavigationContext.FromSettings)
            {
                _navigationControllers.GetController("MainWindow").Value.GoBack();
            }
            else if (_parameters.Context == SmartProtectionViewModelParameters.NavigationContext.Startup)
            {
                _viewLauncher.ShowMainWindow();
            }
        }

        /// <summary>
        /// This is set by SetParameters after construction, so it cannot be readonly.
        /// </summary>
        private SmartProtectionViewModelParameters _parameters;
        private readonly ISmartProtectionAgreementStateProvider _smartProtectionAgreementStateProvider;
        private readonly NavigationControllers _navigationControllers;
        private readonly ViewLauncher _viewLauncher;
    }
}
