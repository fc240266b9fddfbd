/*
 * Opens the reports main window and passes it optional navigation parameters. The window launcher
 * is resolved lazily on the first call. The callback requires the window's DataContext to be a
 * ReportMainWindowViewModel before it passes the parameters, which may be null, to
 * TrySetNavigation.
 */
using System;

using JetBrains.Annotations;

using NorveVia.Kart.UI.Reports.View;
using NorveVia.Kart.UI.Reports.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kart.UI.Reports.Services
{
  [UsedImplicitly]
  public sealed class ReportsViewLauncher
  {
    public ReportsViewLauncher(Lazy<WindowLauncher> windowLauncher)
    {
      _windowLauncher = Guard.EnsureArgumentIsNotNull(windowLauncher);
    }

    public void ShowReports(ReportsShowParameters? showParameters)
    {
      _windowLauncher.Value.ShowWindow<ReportMainWindow>(null, window =>
      {
        var viewModel = Guard.EnsureArgumentIsInstanceOfType<ReportMainWindowViewModel>(window.DataContext);
        viewModel.TrySetNavigation(showParameters);
      });
    }

    private readonly Lazy<WindowLauncher> _windowLauncher;
  }
}
