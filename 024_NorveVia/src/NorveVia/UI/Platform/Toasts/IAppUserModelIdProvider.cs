/*
 * Contract with one method, GetId, which returns an identifier string.
 */
namespace NorveVia.UI.Platform.Toasts
{
    public interface IAppUserModelIdProvider
    {
        string GetId();
    }
}
