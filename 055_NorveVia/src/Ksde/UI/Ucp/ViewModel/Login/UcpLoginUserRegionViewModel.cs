/*
 * Backs the registration page where the user confirms a region. When the region service first
 * delivers a non-empty list, one entry is preselected: first by the OS culture, then by the
 * product display culture, then the list's first item, unless automatic detection is switched off
 * in user settings. A selection made on the region picker page arrives through
 * OnRegionSelectionChanged and replaces it. RegisterCommand passes the chosen region and a locale
 * to the session callback.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Ksde.UI.Ucp.Service.TwoFactor;
using NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.Ksde.UI.Ucp.ViewModel.Login
{
    public sealed class UcpLoginUserRegionViewModel : UcpLoginWizardViewModelBase
    {
        private readonly UserSettingsStorage _userSettingsStorage;
        private readonly IUcpLoginSessionCallbackExtended _sessionCallback;
        private readonly ILoginCommandController _commandController;
        private readonly UcpRegionDefinitionService _regionDefinitionService;

        private UcpRegionViewModel _selectedRegion;

        public UcpLoginUserRegionViewModel(UserSettingsStorage userSettingsStorage,
                                           IUcpLoginSessionCallbackExtended sessionCallback,
                                           ILoginCommandController commandController,
                                           UcpRegionDefinitionService regionDefinitionService)
        {
            Guard.ArgumentIsNotNull(userSettingsStorage, nameof(userSettingsStorage));
            Guard.ArgumentIsNotNull(sessionCallback, nameof(sessionCallback));
            Guard.ArgumentIsNotNull(commandController, nameof(commandController));
            Guard.ArgumentIsNotNull(regionDefinitionService, nameof(regionDefinitionService));

            _userSettingsStorage = userSettingsStorage;
            _sessionCallback = sessionCallback;
            _commandController = commandController;
            _regionDefinitionService = regionDefinitionService;

            RegisterCommand = new DelegateCommand(ContinueRegistration);
            SelectRegionCommand = new DelegateCommand(commandController.ShowRegionSelection);

            // Subscribes before the direct fetch so that a list published later is still handled
            // if none is ready now.
            _regionDefinitionService.RegionListAvailable += OnRegionListAvailable;
            OnRegionListAvailable(_regionDefinitionService.GetRegionList());
        }

        public UcpRegionViewModel SelectedRegion
        {
            get => _selectedRegion;
            private set
            {
                Tracer.TraceInformation($"Set SelectedRegion to {value.Region}, locale = {value.Locale}");
                _selectedRegion = value;
                RaisePropertyChanged(nameof(SelectedRegion));
            }
        }

        /// <summary>
        /// True when the preselected entry has a non-blank Region. Only the automatic preselection
        /// sets it, and its setter does not notify, hence the explicit RaisePropertyChanged.
        /// </summary>
        public bool IsRegionGuessed { get; private set; }

        public ICommand RegisterCommand { get; }
        public ICommand SelectRegionCommand { get; }

        public override void OnRegionSelectionChanged(UcpRegionViewModel regionVm)
        {
            base.OnRegionSelectionChanged(regionVm);
            SelectedRegion = regionVm;
        }

        private void OnRegionListAvailable(IList<UcpRegionViewModel> eventArgs)
        {
            if (eventArgs != null && eventArgs.Any())
            {
                // Only the first non-empty list is processed; null or empty lists are logged and
                // the handler stays subscribed.
                _regionDefinitionService.RegionListAvailable -= OnRegionListAvailable;
                UpdateRegionList(eventArgs);
            }
            else
            {
                TraceCall("OnRegionListAvailable skip because region list empty");
            }
        }


        private void UpdateRegionList(IList<UcpRegionViewModel> regionList)
        {
            UcpRegionViewModel vm;
            if (_userSettingsStorage.DoNotDetectRegionAutomatically)
            {
                Tracer.TraceWarning("Region detection force blocked");
                // With detection blocked, the first entry is used.
                vm = regionList.FirstOrDefault();
            }
            else
            {
                // OS culture match first, then display culture match, then the first entry; each
                // step runs only when the previous one returns null.
                vm = GetRegionFromOsLocale(regionList) ?? GetRegionFromProductLocale(regionList) ?? regionList.FirstOrDefault();
            }

            // Preselection never overrides a region that is already set.
            if (vm != null && SelectedRegion == null)
            {
                vm.IsSelected = true;
                SelectedRegion = vm;
                IsRegionGuessed = !string.IsNullOrWhiteSpace(vm.Region);
                RaisePropertyChanged(nameof(IsRegionGuessed));
            }
        }

        private void ContinueRegistration()
        {
            string regionName = SelectedRegion?.Region;
            // Without a region the locale is null. With a region but an empty Locale, the product
            // display culture fills in; for example, Region "DE" with an empty Locale under
            // display culture "en-US" sends ("DE", "en-US").
            string locale = regionName == null
                       ? null
                       : string.IsNullOrEmpty(SelectedRegion?.Locale)
                           ? LocalizationManager.DisplayCulture.CultureInfo.Name
                           : SelectedRegion.Locale;

            _sessionCallback.OnRegionSelected(regionName, locale);
        }

        private UcpRegionViewModel GetRegionFromOsLocale(IEnumerable<UcpRegionViewModel> regionList)
        {
            var osLocale = LocalizationManager.OsCulture.CultureInfo.Name;

            string osLocaleRegion;
            try
            {
                // Takes the country code from the OS culture, e.g. "de-AT" gives "AT". A name that
                // RegionInfo rejects raises ArgumentException, which is logged and yields null, so
                // the caller falls back to the display culture.
                osLocaleRegion = new RegionInfo(osLocale).TwoLetterISORegionName;
            }
            catch (ArgumentException ex)
            {
                ExceptionPolicy.ProcessExceptionInViewModel(ex, $"Failed to create RegionInfo for osLocale = {osLocale}");
                return null;
            }

            Tracer.TraceInformation($"OsLocale = {osLocale}, OsLocaleRegion = {osLocaleRegion}");

            // Requires both the region code and the full locale to match, ignoring case. An entry
            // with Region "AT" but Locale "en-AT" does not match OS culture "de-AT".
            var regionVmByOsLocale = regionList.Where(r => string.Equals(r.Region, osLocaleRegion, StringComparison.OrdinalIgnoreCase))
                                               .FirstOrDefault(r => string.Equals(r.Locale, osLocale, StringComparison.OrdinalIgnoreCase));
            return regionVmByOsLocale;
        }

        private UcpRegionViewModel GetRegionFromProductLocale(IEnumerable<UcpRegionViewModel> regionList)
        {
            string productLocale = LocalizationManager.DisplayCulture.CultureInfo.Name;
            // Matches on locale only, so the first entry whose Locale equals the display culture
            // name wins regardless of its region.
            return regionList.FirstOrDefault(r => string.Equals(r.Locale, productLocale, StringComparison.OrdinalIgnoreCase));
        }
    }
}
