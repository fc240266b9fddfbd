/*
 * Tells whether the scan task manager view is both visible and focused, using the base class's
 * generic check.
 */
using NorveVia.Kes.UI.Scan.ScanTaskManager.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Services;

namespace NorveVia.Kes.UI.Services.Navigation
{
    public sealed class ViewFocusStateProvider : ViewFocusStateProviderBase, ICommonViewFocusStateProvider
    {
        public bool IsScanTaskManagerVisibleAndFocused() =>
            IsViewVisibleAndFocused<BBScanTaskManager>();
    }
}
