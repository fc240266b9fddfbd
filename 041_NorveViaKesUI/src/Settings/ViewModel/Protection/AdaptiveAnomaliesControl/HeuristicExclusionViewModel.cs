using System.Windows.Input;
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;
using NavigationContext = Prism.Regions.NavigationContext;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.AdaptiveAnomaliesControl
{
    /// <summary>
    /// Edits one heuristic exclusion (a copy handed in by the launcher). Commit confirms the
    /// edited exclusion to the caller; going back without committing cancels.
    /// </summary>
    public sealed class HeuristicExclusionViewModel : HeuristicExclusionBaseViewModel, INavigationAware
    {
        public HeuristicExclusionViewModel(HeuristicExclusion exclusion,
                                           INavigationConfirmation confirmation,
                                           BackNavigationService backNavigationService)
        {
            _exclusion = exclusion.EnsureArgumentIsNotNull();
            _confirmation = confirmation.EnsureArgumentIsNotNull();
            _backNavigationService = backNavigationService.EnsureArgumentIsNotNull();

            CommitCommand = new DelegateCommand(Commit);
            CancelCommand = new DelegateCommand(GoBack);
        }

        public ICommand CommitCommand { get; }

        public ICommand CancelCommand { get; }

        internal override HeuristicExclusion HeuristicExclusion => _exclusion;

        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
        {
            _navigationService = navigationContext.NavigationService;
            RaiseAllPropertiesChanged();
        }

        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => true;

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
        {
            if (!_isCommited && navigationContext.IsBackNavigation()) _confirmation.Cancel();
        }

        private void Commit()
        {
            _confirmation.Confirm(_exclusion);
            _isCommited = true;
            GoBack();
        }

        private void GoBack() => _backNavigationService.GoBack(_navigationService);

        private IRegionNavigationService _navigationService;
        private bool _isCommited;
        private readonly HeuristicExclusion _exclusion;
        private readonly INavigationConfirmation _confirmation;
        private readonly BackNavigationService _backNavigationService;
    }
}
