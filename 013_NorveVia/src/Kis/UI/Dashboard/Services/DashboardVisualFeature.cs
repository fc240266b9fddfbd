/*
 * Dashboard actions and views that are handled as separate visual features.
 */
namespace NorveVia.Kis.UI.Dashboard.Services;

public enum DashboardVisualFeature
{
  FastScanAction,
  PerformanceAction,
  VpnAction,
  HDPView,
  CompromisedAccountsView,
  TotalScanAction
}
