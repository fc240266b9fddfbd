using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SettingsTiles
{
    // The fields and constructor of the KSN tile, as the catalog builds it. The tile opens the KSN
    // agreement page (no other KSN page is reachable through the navigator).
    public partial class KsnSettingsTileViewModel
    {
        private readonly KsnInfoProvider _viewModel;
        private readonly IAgreementsManagerProxy _agreementsManager;

        public KsnSettingsTileViewModel(SettingsTile settingsType, IProtectionComponent protectionComponent,
            KsnInfoProvider ksnInfoProvider, ViewNavigator viewNavigator, IAgreementsManagerProxy agreementsManager)
            : base(settingsType, protectionComponent, Guard.EnsureArgumentIsNotNull(viewNavigator).ShowCloudDescription)
        {
            _viewModel = Guard.EnsureArgumentIsNotNull(ksnInfoProvider);
            _agreementsManager = Guard.EnsureArgumentIsNotNull(agreementsManager);
            KsnStatus = _viewModel.IsHipsRequestsFiltered
                ? KsnSettingsTileStatus.RunningWithLimitation
                : _viewModel.KsnState == KsnState.Online ? KsnSettingsTileStatus.Running : KsnSettingsTileStatus.Stopped;
        }

        public KsnSettingsTileStatus KsnStatus { get; private set; }
    }
}
