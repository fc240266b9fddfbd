/*
 * Answers whether the scan task manager view is both visible and focused.
 */
namespace NorveVia.Kis.UI.Services.ViewNavigation;

public interface ICommonViewFocusStateProvider
{
    bool IsScanTaskManagerVisibleAndFocused();
}
