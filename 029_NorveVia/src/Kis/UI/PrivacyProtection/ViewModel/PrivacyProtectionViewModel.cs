using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kis.UI.PrivacyProtection.ViewModel
{
    /// <summary>
    /// View model of the privacy protection page: takes the promo flag its launcher passes in the
    /// region context on navigation.
    /// </summary>
    public sealed class PrivacyProtectionViewModel : BaseViewModel, INavigationAware
    {
        public const string ShowZalsalioPromoNavigationParameter = nameof(ShowZalsalioPromoNavigationParameter);

        private readonly RegionContextParametersRetriever _parametersRetriever;
        private bool _showZalsalioPromo;

        public PrivacyProtectionViewModel(RegionContextParametersRetriever parametersRetriever)
        {
            _parametersRetriever = Guard.EnsureArgumentIsNotNull(parametersRetriever);
        }

        /// <summary>
        /// Whether the page was opened to show the Zalsalio promo.
        /// </summary>
        public bool ShowZalsalioPromo
        {
            get => _showZalsalioPromo;
            private set => SetProperty(ref _showZalsalioPromo, value);
        }

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Without the parameter (the launcher's parameterless overload) no promo is shown.
            ShowZalsalioPromo = _parametersRetriever.TryExtractParameter<bool>(ShowZalsalioPromoNavigationParameter, out var showZalsalioPromo)
                && showZalsalioPromo;
        }
    }
}
