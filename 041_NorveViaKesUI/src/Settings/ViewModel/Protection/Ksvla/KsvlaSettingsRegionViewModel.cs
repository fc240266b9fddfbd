/*
 * Pairs a KSVLA settings region value with a command that runs the supplied navigation action when
 * executed.
 */
using System;
using System.Windows.Input;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla;

public class KsvlaSettingsRegionViewModel : BaseViewModel
{
    public KsvlaSettingsRegionViewModel(Action navigateAction)
    {
        NavigateToSettings = new DelegateCommand(navigateAction);
    }

    public KsvlaSettingsRegion Region { get; set; }

    public ICommand NavigateToSettings { get; set; }
}
