/*
 * Gathers the dashboard's tile and panel view models and activates or deactivates them as a group.
 * Action tiles and the compromised-accounts tile come from DashboardTilesLoader and are rebuilt on
 * each activation. The other panel view models are injected once and are only activated or
 * deactivated. Deactivate mirrors Activate: each loader tile is deactivated before its collection
 * or optional holder is emptied. Window-shown statistics go to the advice feed tile alone.
 */
using System.Collections.ObjectModel;
using NorveVia.Kis.UI.Activity.ViewModel;
using NorveVia.Kis.UI.CookieNoticeSelector.ViewModel;
using NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel;
using NorveVia.Kis.UI.Dashboard.Service;
using NorveVia.Kis.UI.Dashboard.ViewModel.NotificationPanelTiles;
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Prism;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.Kis.UI.Ipm.MidTerm.ViewModel;
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.Factories;
using NorveVia.Kis.UI.AIScamProtection;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using JetBrains.Annotations;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Dashboard.ViewModel
{
    public sealed class MainDashboardViewModel : BaseViewModel, IActivationAware, IUiEventModifierForShown
    {
        /// <summary>
        /// Source of the action tiles and the compromised-accounts tile. ActionTiles is get-only,
        /// so the loader gets the collection to update in place, and a binding keeps seeing the
        /// same instance.
        /// </summary>
        private readonly DashboardTilesLoader _dashboardTilesLoader;
        /// <summary>
        /// Текущее состояние окружения
        /// </summary>
        [UsedImplicitly]
        public ObservableCollection<ActionTileViewModel> ActionTiles { get; } = [];

        /// <summary>
        /// Модель плитки компрометации аккаунтов. Создается в зависимости от настроек модуля скомпрометированных аккаунтов. Значение = null, если модуль отключен в настройках.
        /// </summary>
        [UsedImplicitly]
        public OptionalViewModel<PrivacyProtectionCompromisedAccountsTileViewModel> CompromisedAccountsTile { get; } = new();

        public MainDashboardViewModel(
            ProductType productType,
            DashboardTilesLoader dashboardTilesLoader,
            AdviceFeedTileViewModel adviceFeedTileViewModel,
            HdpNotificationPanelTileViewModel hdpNotificationPanelTile,
            ActivityDashboardViewModel activityDashboardViewModel,
            MidTermPromoBarDashboardViewModel midTermPromoBarViewModel,
            CookieNoticeSelectorDashboardViewModel cookieNoticeSelectorDashboardViewModel,
            DashboardShareLicenseViewModelFactory dashboardShareLicenseViewModelFactory,
            AIScamProtectionPanelViewModel scamProtectionPanel)
        {
            Guard.ArgumentIsNotNull(dashboardTilesLoader, null, nameof(dashboardTilesLoader));
            Guard.ArgumentIsNotNull(adviceFeedTileViewModel, null, nameof(adviceFeedTileViewModel));
            Guard.ArgumentIsNotNull(hdpNotificationPanelTile, null, nameof(hdpNotificationPanelTile));
            Guard.ArgumentIsNotNull(activityDashboardViewModel, null, nameof(activityDashboardViewModel));
            Guard.ArgumentIsNotNull(midTermPromoBarViewModel, null, nameof(midTermPromoBarViewModel));
            Guard.ArgumentIsNotNull(cookieNoticeSelectorDashboardViewModel, null, nameof(cookieNoticeSelectorDashboardViewModel));
            Guard.ArgumentIsNotNull(scamProtectionPanel, null, nameof(scamProtectionPanel));

            _dashboardTilesLoader = dashboardTilesLoader;
            AdviceFeedTiles = adviceFeedTileViewModel;
            HdpNotificationTile = hdpNotificationPanelTile;
            // The share-license view model is not injected ready-made: the factory creates it once
            // here and the instance lives as long as this view model.
            ShareLicense = dashboardShareLicenseViewModelFactory.Create();
            ActivityTile = activityDashboardViewModel;
            MidTermPromoBarViewModel = midTermPromoBarViewModel;
            CookieNoticeSelectorDashboardViewModel = cookieNoticeSelectorDashboardViewModel;
            ScamProtectionPanel = scamProtectionPanel;
            ProductType = productType;
        }

        /// <summary>
        /// Тип решения
        /// </summary>
        public ProductType ProductType { get; }

        /// <summary>
        /// Модель плитки центра событий
        /// </summary>
        public AdviceFeedTileViewModel AdviceFeedTiles { get; }

        /// <summary>
        /// Модель плитки с сообщением о том, что не гарантированно работает защита из-за HDP
        /// </summary>
        public HdpNotificationPanelTileViewModel HdpNotificationTile { get; }

        /// <summary>
        /// Viewmodel плитки приглашения к использования функционала поделиться лицензией
        /// </summary>
        public ShareLicenseViewModel ShareLicense { get; }

        /// <summary>
        /// Viewmodel панели активности Родительского контроля
        /// </summary>
        public ActivityDashboardViewModel ActivityTile { get; }

        /// <summary>
        /// Viewmodel плашки середины срока использования продукта
        /// </summary>
        public MidTermPromoBarDashboardViewModel MidTermPromoBarViewModel { get; }

        /// <summary>
        /// ViewModel для информера cookie
        /// </summary>
        public CookieNoticeSelectorDashboardViewModel CookieNoticeSelectorDashboardViewModel { get; }

        /// <summary>
        /// Viewmodel панели ИИ Защиты от мошенников
        /// </summary>
        public AIScamProtectionPanelViewModel ScamProtectionPanel { get; }

        /// <summary>
        /// Loader-provided tiles are rebuilt first, then the fixed panels are activated in a set
        /// order. This method keeps no flag of its own; DashboardView's flag stops repeated calls
        /// that come through the view.
        /// </summary>
        public void Activate()
        {
            Tracer.TraceMethodStart();
            UpdateActionTiles();
            UpdateCompromisedAccountsTile();
            AdviceFeedTiles.Activate();
            HdpNotificationTile.Activate();
            ShareLicense.Activate();
            ActivityTile.Activate();
            MidTermPromoBarViewModel.Activate();
            CookieNoticeSelectorDashboardViewModel.Activate();
            ScamProtectionPanel.Activate();
            Tracer.TraceMethodFinish();
        }

        /// <summary>
        /// Each action tile is deactivated before the collection is cleared, and the
        /// compromised-accounts tile before its holder is set to None. Once removed they can no
        /// longer be reached to deactivate them.
        /// </summary>
        public void Deactivate()
        {
            Tracer.TraceMethodStart();
            DeactivateActionTiles();
            ActionTiles.Clear();
            DeactivateCompromisedAccountsTile();
            CompromisedAccountsTile.SetValue(Option.None<PrivacyProtectionCompromisedAccountsTileViewModel>());
            AdviceFeedTiles.Deactivate();
            HdpNotificationTile.Deactivate();
            ShareLicense.Deactivate();
            ActivityTile.Deactivate();
            MidTermPromoBarViewModel.Deactivate();
            CookieNoticeSelectorDashboardViewModel.Deactivate();
            ScamProtectionPanel.Deactivate();
            Tracer.TraceMethodFinish();
        }

        /// <summary>
        /// Current tiles are deactivated before the loader touches the collection, then every tile
        /// in it afterwards is activated. A tile that the loader leaves in place is deactivated and
        /// then activated again.
        /// </summary>
        private void UpdateActionTiles()
        {
            Tracer.TraceMethodStart();
            DeactivateActionTiles();
            _dashboardTilesLoader.UpdateActionTiles(ActionTiles);
            foreach (var tile in ActionTiles)
            {
                tile.Activate();
            }
            Tracer.TraceMethodFinish();
        }

        /// <summary>
        /// Same pattern for the single optional tile: the current value is deactivated, the
        /// loader's result replaces it, and the new value is activated only if present. An empty
        /// result leaves Value null and activates nothing.
        /// </summary>
        private void UpdateCompromisedAccountsTile()
        {
            DeactivateCompromisedAccountsTile();
            CompromisedAccountsTile.SetValue(_dashboardTilesLoader.GetCompromisedAccountsTile());
            CompromisedAccountsTile.Value?.Activate();
        }

        private void OnTilesChanged(object sender, System.EventArgs e)
        {
            Tracer.TraceMethodStart();
            UpdateActionTiles();
            UpdateCompromisedAccountsTile();
            Tracer.TraceMethodFinish();
        }

        /// <summary>
        /// Called both before a reload and on deactivation. With an empty collection it does
        /// nothing.
        /// </summary>
        private void DeactivateActionTiles()
        {
            foreach (var tile in ActionTiles)
            {
                tile.Deactivate();
            }
        }

        private void DeactivateCompromisedAccountsTile()
        {
            CompromisedAccountsTile.Value?.Deactivate();
        }

        /// <summary>
        /// Only the advice feed tile contributes to the window-shown event; none of the other
        /// panels is consulted.
        /// </summary>
        public void ModifyWindowShownEvent(UiEventBuilder builder)
        {
            ((IUiEventModifierForShown)AdviceFeedTiles)?.ModifyWindowShownEvent(builder);
        }
    }
}
