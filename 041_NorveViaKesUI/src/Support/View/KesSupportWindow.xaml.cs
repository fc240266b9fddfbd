/*
 * Hosts the support pages in a window with its own scoped Prism region manager. It exposes whether
 * back navigation is possible and wires the BrowseBack command to GoBack. The navigation
 * subscription and command binding wait for Loaded, when the XAML-declared region exists. Each
 * navigation raises PropertyChanged so that bindings on IsNavigationJournalEmpty refresh.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;
using Prism.Regions;
using WpfNavigationCommands = System.Windows.Input.NavigationCommands;

namespace NorveVia.Kes.UI.Support.View;

public partial class KesSupportWindow : Window, INotifyPropertyChanged
{
    private const string SupportWindowRegion = "SupportWindowRegion";

    private readonly IRegionManager _regionManager;
    private readonly ViewNavigationEvents _viewNavigationEvents;
    private readonly BackNavigationService _backNavigationService;

    /// <summary>
    /// The empty default handler lets OnNavigated raise the event without a null check.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged = (o, e) => { };

    public KesSupportWindow(IRegionManager regionManager,
        ViewNavigationEvents viewNavigationEvents,
        BackNavigationService backNavigationService)
    {
        _viewNavigationEvents = Guard.EnsureArgumentIsNotNull(viewNavigationEvents);
        _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService);
        // A scoped manager keeps this window's region names separate from other windows. It is
        // attached before InitializeComponent so the regions declared in XAML can find it.
        _regionManager = Guard.EnsureArgumentIsNotNull(regionManager).CreateRegionManager();
        RegionManager.SetRegionManager(this, _regionManager);
        InitializeComponent();
        Loaded += SupportWindowLoaded;
    }

    /// <summary>
    /// True when the region is not registered yet or its journal has no back entry. The name is
    /// checked first so that a missing region is never indexed.
    /// </summary>
    public bool IsNavigationJournalEmpty =>
        !_regionManager.Regions.ContainsRegionWithName(SupportWindowRegion)
        || !_regionManager.Regions[SupportWindowRegion].NavigationService.Journal.CanGoBack;
    
    public void GoBack()
    {
        var region = _regionManager.Regions[SupportWindowRegion];
        _backNavigationService.GoBack(region.NavigationService);
    }

    private void SupportWindowLoaded(object sender, RoutedEventArgs e)
    {
        _regionManager.Regions[SupportWindowRegion].NavigationService.Navigated += OnNavigated;
        // If GetWindow returns null, no BrowseBack binding is added.
        this.GetWindow()?.CommandBindings.Add(new CommandBinding(WpfNavigationCommands.BrowseBack,
            (o, args) => GoBack()));
    }

    private void OnNavigated(object obj, RegionNavigationEventArgs arg) =>
        PropertyChanged(this, new(nameof(IsNavigationJournalEmpty)));
}
