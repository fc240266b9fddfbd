/*
 * Tells whether the dashboard view is currently both visible and focused, using the base class
 * check.
 */
using NorveVia.Ksde.UI.MainWindow.View;
using NorveVia.UI.Core.Services;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class ViewFocusStateProvider : ViewFocusStateProviderBase
    {
        public bool IsDashboardVisibleAndFocused() => IsViewVisibleAndFocused<DashboardView>();
    }
}
