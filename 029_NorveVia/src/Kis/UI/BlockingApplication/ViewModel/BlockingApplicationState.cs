/*
 * Summarizes which blocking applications exist: none, only invisible ones, other users' ones, or
 * visible ones.
 */
namespace NorveVia.Kis.UI.BlockingApplication.ViewModel;

public enum BlockingApplicationState
{
    NoBlockingApplications, HasOnlyInvisibleBlockingApplications, HasBlockingApplicationsOfOtherUsers, HasVisibleBlockingApplications,
}
