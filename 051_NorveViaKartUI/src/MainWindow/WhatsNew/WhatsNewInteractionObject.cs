/*
 * Backs the "what's new" interaction with one view model per promoted feature, kept in the array's
 * order, and a command that opens the agreement acceptance window. Between OnInteractionStarted
 * and OnInteractionCompleted it listens for agreement acceptance changes and copies the provider's
 * main-agreements flag into a property that raises change notifications.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kart.UI.Services.Agreement;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kart.UI.MainWindow.WhatsNew;

public sealed class WhatsNewInteractionObject : InteractionObject
{
    public WhatsNewInteractionObject(WhatsNewFeatures[] promotingFeatures,
                                     IAgreementsInfoProvider agreementsInfoProvider,
                                     NewFeatureViewModelsProvider newFeatureViewModelsProvider,
                                     IViewNavigator viewNavigator) {
        // These two are only used inside the constructor, so the guard's result is not stored.
        newFeatureViewModelsProvider.EnsureArgumentIsNotNull(nameof(newFeatureViewModelsProvider));
        viewNavigator.EnsureArgumentIsNotNull(nameof(viewNavigator));

        _agreementsInfoProvider = agreementsInfoProvider.EnsureArgumentIsNotNull(nameof(agreementsInfoProvider));

        List<NewFeatureViewModel> items = [];
        // Select calls Create once per feature, so an empty array gives an empty list.
        items.AddRange(promotingFeatures.Select(newFeatureViewModelsProvider.Create));
        Features = items.AsReadOnly();

        // The navigator is captured by the lambda instead of being kept in a field.
        ReviewAgreements = new DelegateCommand(() => viewNavigator.ShowAcceptAgreementsWindow());
    }

    public bool AreMainAgreementsAccepted {
        get => _areMainAgreementsAccepted;
        // Only UpdateAgreements sets this, so the value always comes from the provider.
        private set => SetProperty(ref _areMainAgreementsAccepted, value);
    }

    public IReadOnlyCollection<NewFeatureViewModel> Features { get; }
    public ICommand ReviewAgreements { get; }

    protected override void OnInteractionStarted() {
        // The handler is attached before the first read, so a change that lands right after the
        // read still triggers an update.
        _agreementsInfoProvider.OnAgreementAcceptanceChanged += OnAgreementAcceptanceChanged;
        UpdateAgreements();
    }

    /// <summary>
    /// Detaching the handler stops the provider from calling back into this object once the
    /// interaction has ended.
    /// </summary>
    protected override void OnInteractionCompleted() { _agreementsInfoProvider.OnAgreementAcceptanceChanged -= OnAgreementAcceptanceChanged; }

    private void OnAgreementAcceptanceChanged(object sender, AgreementAcceptanceEventArgs e) { UpdateAgreements(); }

    private void UpdateAgreements() { AreMainAgreementsAccepted = _agreementsInfoProvider.AreMainAgreementsAccepted; }

    private readonly IAgreementsInfoProvider _agreementsInfoProvider;
    /// <summary>
    /// Stays false until the interaction starts and reads the provider.
    /// </summary>
    private bool _areMainAgreementsAccepted;
}
