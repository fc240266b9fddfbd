/*
 * Holds the report window's menu of five factory-built items and keeps one current selection in
 * sync in both directions. When the view marks an item's IsSelected, the shared PropertyChanged
 * handler makes it Selected. Setting Selected marks that item and clears the rest.
 * TrySetNavigation lets callers jump straight to a section from an events pane type.
 */
using System.Collections.ObjectModel;
using NorveVia.Kart.UI.Reports.ViewModel.MainMenu;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Reports.ViewModel;

public sealed class ReportMainWindowViewModel : BaseViewModel
{
    private ReportMenuItemViewModel? _selected;

    /// <summary>
    /// These three are kept in fields so TrySetNavigation can pick them, while the full scan and
    /// critical error items live only inside Items.
    /// </summary>
    private readonly ReportMenuItemViewModel _protectionMenuItem;
    private readonly ReportMenuItemViewModel _vulnerabilityMenuItem;
    private readonly ReportMenuItemViewModel _malwareMenuItem;

    public ReportMainWindowViewModel(Func<ReportMenuItemType, ReportMenuItemViewModel> menuItemFactory)
    {
        _protectionMenuItem = menuItemFactory(ReportMenuItemType.Protection);
        _vulnerabilityMenuItem = menuItemFactory(ReportMenuItemType.Vulnerability);
        _malwareMenuItem = menuItemFactory(ReportMenuItemType.Malware);
        Items = new ReadOnlyObservableCollection<ReportMenuItemViewModel>(
            [
                _protectionMenuItem,
                _vulnerabilityMenuItem,
                _malwareMenuItem,
                menuItemFactory(ReportMenuItemType.FullScan),
                menuItemFactory(ReportMenuItemType.CriticalError)
            ]
        );
        // Every item shares one handler, which is how a selection made in the view reaches
        // Selected.
        Items.ForEach(i => i.PropertyChanged += OnItemsPropertyChanged);

        Selected = Items.First();
    }

    /// <summary>
    /// Does nothing when no pane type is given, and pane types other than the three listed throw
    /// UnexpectedValueException rather than falling back.
    /// </summary>
    public void TrySetNavigation(ReportsShowParameters showParameters)
    {
        Guard.ArgumentIsNotNull(showParameters);
        if (showParameters.EventsPaneType is not null)
        {
            // Malware panes open the malware section.
            Selected = showParameters.EventsPaneType switch
            {
                EventsPaneType.KartProtection => _protectionMenuItem,
                EventsPaneType.KartVulnerability => _vulnerabilityMenuItem,
                EventsPaneType.KartMalware => _malwareMenuItem,
                _ => throw new UnexpectedValueException(showParameters.EventsPaneType)
            };
        }
    }
    
    public ReadOnlyObservableCollection<ReportMenuItemViewModel> Items { get; private set; }

    public ReportMenuItemViewModel? Selected
    {
        get => _selected;
        // On change, deselects every other item and marks the new one, so only one item stays
        // selected.
        set => SetProperty(ref _selected, value, () =>
        {
            Items.Except([value]).ForEach(i => i.IsSelected = false);
            value.IsSelected = true;
        });
    }

    private void OnItemsPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        var menuViewModel = Guard.EnsureArgumentIsInstanceOfType<ReportMenuItemViewModel>(sender);
        // Only a switch to true counts, so the false notifications raised by the setter's own
        // deselection are ignored.
        if (e.PropertyName!.Equals(nameof(ReportMenuItemViewModel.IsSelected)) && menuViewModel.IsSelected)
        {
            Selected = menuViewModel;
        }
    }
}
