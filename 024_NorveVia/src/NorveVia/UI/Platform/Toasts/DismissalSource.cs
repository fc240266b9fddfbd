/*
 * Enumerates three dismissal sources: Application, User and Timeout.
 */
namespace NorveVia.UI.Platform.Toasts
{
    public enum DismissalSource
    {
        Application,
        User,
        Timeout
    }
}
