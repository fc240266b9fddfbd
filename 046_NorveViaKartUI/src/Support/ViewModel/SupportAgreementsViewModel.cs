/*
 * View model for the agreements section of the support page. It mirrors the provider's
 * main-agreement acceptance flag and accepted agreement text into bindable properties. Activate
 * subscribes to acceptance changes and refreshes at once; Deactivate unsubscribes, so the values
 * update only while the view is active. A command opens the window for accepting the latest
 * agreements.
 */
#nullable enable
namespace NorveVia.Kart.UI.Support.ViewModel
{
    using System.Windows.Input;
    using NorveVia.Kart.UI.Services.Agreement;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.UI.Common;
    using NorveVia.UI.Core.Agreements;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;

    public sealed class SupportAgreementsViewModel : BaseViewModel, IActivationAware
    {
        private bool _areMainAgreementsAccepted;

        private string? _agreementsText;

        private readonly IAgreementsInfoProvider _agreementsInfoProvider;

        public SupportAgreementsViewModel(IAgreementsInfoProvider agreementsInfoProvider, IViewNavigator viewNavigator)
        {
            Guard.ArgumentIsNotNull(viewNavigator);
            _agreementsInfoProvider = Guard.EnsureArgumentIsNotNull(agreementsInfoProvider);
            // The navigator is captured only by this lambda, which is why it is guarded but not
            // kept in a field.
            AcceptLatestAgreements = new DelegateCommand(() => viewNavigator.ShowAcceptAgreementsWindow());
        }

        public bool AreMainAgreementsAccepted
        {
            get => _areMainAgreementsAccepted;

            private set => SetProperty(ref _areMainAgreementsAccepted, value);
        }

        public ICommand AcceptLatestAgreements { get; }

        public string? AgreementsText
        {
            get => _agreementsText;

            private set => SetProperty(ref _agreementsText, value);
        }

        void IActivationAware.Activate()
        {
            _agreementsInfoProvider.OnAgreementAcceptanceChanged += OnAgreementAcceptanceChanged;
            // Refreshing right after subscribing makes the properties current even when no change
            // event arrives.
            UpdateAgreements();
        }

        void IActivationAware.Deactivate()
        {
            // This must mirror the subscription in Activate, or the provider keeps calling back
            // into an inactive view model.
            _agreementsInfoProvider.OnAgreementAcceptanceChanged -= OnAgreementAcceptanceChanged;
        }

        private void OnAgreementAcceptanceChanged(object sender, AgreementAcceptanceEventArgs e)
        {
            UpdateAgreements();
        }

        private void UpdateAgreements()
        {
            AreMainAgreementsAccepted = _agreementsInfoProvider.AreMainAgreementsAccepted;
            // The text comes from the accepted agreements, not the latest ones.
            AgreementsText = _agreementsInfoProvider.GetAcceptedAgreements().AgreementText;
        }
    }
}
