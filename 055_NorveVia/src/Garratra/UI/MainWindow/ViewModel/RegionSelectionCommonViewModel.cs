/*
 * Hosts region selection as a set of panels, each backed by a page view model. Pages are created
 * lazily through the factory on first display and cached per panel type. The panel list comes from
 * the pages service and is refreshed on navigation and whenever the service reports a change.
 * SetParameters must run before OnNavigatedTo, because it sets the panel that OnNavigatedTo shows.
 * Later selections swap the current page and forward navigation callbacks to it. On load, a
 * one-time motivation prompt is raised if the user setting still asks for it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.MainWindow.Services;
using NorveVia.Ksde.UI.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel;

public sealed class RegionSelectionCommonViewModel : NavigatableViewModel<RegionSelectionCommonViewModelParameters>
{
    /// <summary>
    /// Lazy values delay creating a page until its panel is first selected and return the same
    /// instance afterwards.
    /// </summary>
    private readonly Dictionary<RegionServicePage, Lazy<BaseRegionSelectionPageViewModel>> _pages = new();
    private readonly UserSettingsStorage _userSettingsStorage;
    private readonly RegionPagesService _regionPagesService;
    private readonly RegionPagesFactory _regionPagesFactory;
    private RegionPanelInfo _selectedRegionPanel;

    public RegionSelectionCommonViewModel(
        UserSettingsStorage userSettingsStorage,
        RegionPagesService regionPagesService,
        RegionPagesFactory regionPagesFactory) : base(TraceComponents.Regions)
    {
        _userSettingsStorage = Guard.EnsureArgumentIsNotNull(userSettingsStorage, nameof(userSettingsStorage));
        _regionPagesService = Guard.EnsureArgumentIsNotNull(regionPagesService, nameof(regionPagesService));
        _regionPagesFactory = Guard.EnsureArgumentIsNotNull(regionPagesFactory, nameof(regionPagesFactory));
        // Must run before PreparePages, which enumerates RegionPanelNavigations.
        UpdateRegionPanelNavigations();

        ShowRegionSelectionMotivationCommand = new DelegateCommand(ShowRegionSelectionMotivationRequest);
        OnLoadedCommand = new DelegateCommand(OnLoad);

        PreparePages();
    }

    public RegionPanelInfo SelectedRegionPanel
    {
        get => _selectedRegionPanel;
        set
        {
            // Clearing the selection or reselecting the current panel type is ignored, so a page
            // is not navigated away from and back to itself.
            if (value is null || value.PanelType == _selectedRegionPanel.PanelType)
            {
                return;
            }

            _selectedRegionPanel = value;
            RaisePropertyChanged();
            SetCurrentViewModel(value);
        }
    }

    public BaseRegionSelectionPageViewModel CurrentViewModel { get; set; }

    public ObservableCollection<RegionPanelInfo> RegionPanelNavigations { get; set; }

    public ICommand OnLoadedCommand { get; set; }

    public ICommand ShowRegionSelectionMotivationCommand { get; }

    public InteractionRequest<RegionsMotivationInteractionObject> RegionSelectionMotivationRequest { get; }
        = new();

    public override void SetParameters(RegionSelectionCommonViewModelParameters parameter)
    {
        // Sets the field without notification or a page switch; the page appears later in
        // OnNavigatedTo. First throws if no panel has the requested category.
        _selectedRegionPanel = RegionPanelNavigations.First(info => info.PanelType == parameter.Category);
    }

    public override void OnNavigatedTo(NavigationContext context)
    {
        SetCurrentViewModel(SelectedRegionPanel, context);
        // Subscribed only while navigated to, and removed in OnNavigatedFrom.
        _regionPagesService.RegionPanelsListChanged += OnRegionPanelsListChanged;
        // Refreshes the list in case it changed while there was no subscription.
        UpdateRegionPanelNavigations();
    }

    public override void OnNavigatedFrom(NavigationContext context)
    {
        if (CurrentViewModel is not null)
        {
            CurrentViewModel.OnNavigatedFrom(context);
            // Clearing it makes the next SetCurrentViewModel skip OnNavigatedFrom for a page
            // already navigated away from.
            CurrentViewModel = null;
            _regionPagesService.RegionPanelsListChanged -= OnRegionPanelsListChanged;
        }
    }

    private void OnRegionPanelsListChanged()
    {
        UpdateRegionPanelNavigations();
    }

    private void UpdateRegionPanelNavigations()
    {
        // The list may gain panels after construction; pages for new panel types are added to
        // _pages on first selection.
        RegionPanelNavigations = _regionPagesService.RegionPanelNavigations;
        RaisePropertyChanged(nameof(RegionPanelNavigations));
    }

    private void SetCurrentViewModel(RegionPanelInfo value, NavigationContext context = null)
    {
        if (CurrentViewModel is not null)
        {
            // context is null for selections made through SelectedRegionPanel and set only during
            // navigation.
            CurrentViewModel.OnNavigatedFrom(context);
        }

        // A panel type added after the pages were prepared gets its page on first selection.
        if (!_pages.ContainsKey(value.PanelType))
        {
            // Copied into a local so the lambda captures the panel type rather than the
            // RegionPanelInfo.
            var panelType = value.PanelType;
            _pages.Add(panelType, new Lazy<BaseRegionSelectionPageViewModel>(() => _regionPagesFactory.Resolve(panelType)));
        }

        // Value creates the page on first access; later accesses return the same instance.
        CurrentViewModel = _pages[value.PanelType].Value;
        CurrentViewModel.OnNavigatedTo(context);
        RaisePropertyChanged(nameof(CurrentViewModel));
    }

    private void ShowRegionSelectionMotivationRequest()
    {
        RegionSelectionMotivationRequest.Raise(_regionPagesFactory.ResolveRegionsMotivationInteractionObject());
    }

    private void OnLoad()
    {
        if (!_userSettingsStorage.ShowRegionSelectionMotivation)
        {
            return;
        }

        Tracer.TraceInformation("Show region selection motivation on first open of region list");
        ShowRegionSelectionMotivationRequest();
        // Cleared after the prompt is raised, so it appears on the first load only.
        _userSettingsStorage.ShowRegionSelectionMotivation = false;
    }

    private void PreparePages()
    {
        foreach (var pageType in RegionPanelNavigations.Select(p => p.PanelType))
        {
            // Each foreach iteration gets its own pageType, so each lazy resolves its own type; a
            // duplicate panel type in the list would make Add throw.
            _pages.Add(pageType, new Lazy<BaseRegionSelectionPageViewModel>(() => _regionPagesFactory.Resolve(pageType)));
        }

        Tracer.TraceInformation($"Prepared {_pages.Count} pages: {string.Join(",", _pages.Keys)}");
    }
}
