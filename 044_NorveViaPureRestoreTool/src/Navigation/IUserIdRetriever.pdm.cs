/*
 * Reports the current user's id in two ways, and whether the user is an admin.
 */
namespace NorveVia.Pure.RestoreTool.Navigation
{
  public interface IUserIdRetriever
  {
    string GetUserId();
    bool IsCurrentUserAdmin();
    string GetUserIdFromWindowsIdentityEx();
  }
}
