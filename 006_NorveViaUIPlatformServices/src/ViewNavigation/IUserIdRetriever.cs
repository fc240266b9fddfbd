/*
 * Contract for resolving the current user's id and checking admin membership.
 */
namespace NorveVia.UI.Platform.Services.ViewNavigation
{
    public interface IUserIdRetriever
    {
        string GetUserId();

        bool IsCurrentUserAdmin();

        string GetUserIdFromWindowsIdentityEx();
    }
}
