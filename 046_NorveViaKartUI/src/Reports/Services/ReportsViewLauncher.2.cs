/*
 * Opens the reports main window and hands the requested navigation to its view model once the
 * window is created.
 */
using System;
using NorveVia.Kart.UI.Reports.View;
using NorveVia.Kart.UI.Reports.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kart.UI.Reports.Services;

public sealed class ReportsViewLauncher
{
    /// <summary>
    /// Lazy, so the window launcher is resolved on the first ShowReports call.
    /// </summary>
    private readonly Lazy<WindowLauncher> _windowLauncher;

    public ReportsViewLauncher(Lazy<WindowLauncher> windowLauncher)
    {
        _windowLauncher = Guard.EnsureArgumentIsNotNull(windowLauncher);
    }

    public void ShowReports(ReportsShowParameters showParameters)
    {
        _windowLauncher.Value.ShowWindow<ReportMainWindow>(
            null,
            window =>
            {
                // Checks that the window's DataContext is a ReportMainWindowViewModel and returns
                // it typed, before the navigation parameters are applied.
                var viewModel = Guard.EnsureArgumentIsInstanceOfType<ReportMainWindowViewModel>(
                    window.DataContext);

                viewModel.TrySetNavigation(showParameters);
            });
    }
}
