/*
 * Builds a fixed, ordered list of five region entries. Each entry ties a KsvlaSettingsRegion value
 * to the KesViewNavigator method that its NavigateToSettings command calls. Navigation happens
 * only when a command executes, not while the list is built.
 */
using System.Collections.ObjectModel;
using NorveVia.Kes.UI.Services.ViewNavigation;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla;

public class KsvlaSettingsViewModel
{
    public KsvlaSettingsViewModel(KesViewNavigator viewNavigator)
    {
        // Entry order here is list order: Svm, Viis, ConnectionTag, SvmSelectionAlgorithm,
        // ConnectionProtection. Each navigator method is passed as a delegate, and Region is
        // assigned by the initializer after the constructor has already created the command.
        KsvlaSettingsRegions = new ObservableCollection<KsvlaSettingsRegionViewModel>()
                               {
                                   new KsvlaSettingsRegionViewModel(viewNavigator.ShowKsvlaSvmSettings)
                                   {
                                       Region = KsvlaSettingsRegion.Svm,
                                   },
                                   new KsvlaSettingsRegionViewModel(viewNavigator.ShowKsvlaViisSettings)
                                   {
                                       Region = KsvlaSettingsRegion.Viis,
                                   },
                                   new KsvlaSettingsRegionViewModel(viewNavigator.ShowKsvlaConnectionTagSettings)
                                   {
                                       Region = KsvlaSettingsRegion.ConnectionTag,
                                   },
                                   new KsvlaSettingsRegionViewModel(viewNavigator.ShowKsvlaSvmSelectionAlgorithmSettings)
                                   {
                                       Region = KsvlaSettingsRegion.SvmSelectionAlgorithm,
                                   },
                                   new KsvlaSettingsRegionViewModel(viewNavigator.ShowKsvlaConnectionProtectionSettings)
                                   {
                                       Region = KsvlaSettingsRegion.ConnectionProtection,
                                   },
                               };
    }

    /// <summary>
    /// Getter-only, so the collection instance is fixed, though its contents can still be changed.
    /// </summary>
    public ObservableCollection<KsvlaSettingsRegionViewModel> KsvlaSettingsRegions { get; }
}
