/*
 * Shows a quarantine restore error dialog over a parent window, given action statistics and a
 * callback taking a path string.
 */
using System;
using System.Windows;
using NorveVia.UI.Platform.Views.Quarantine.ViewModel;

namespace NorveVia.UI.Platform.Views.Quarantine
{
    public interface IQuarantineViewLauncher
    {
        void ShowQuarantineRestoreErrorDialog(
            Window parent,
            QuarantineActionStatisticsViewModel quarantineActionStatisticsViewModel,
            Action<string> newRestorePathCallback);
    }
}
