/*
 * Returns a constant identifier string through IAppUserModelIdProvider, the same value on every
 * call.
 */
namespace NorveVia.Ksde.UI.Toasts
{
    using NorveVia.UI.Platform.Toasts;

    public sealed class AppUserModelIdProvider : IAppUserModelIdProvider
    {
        public string GetId()
        {
            return "NorveVia.Ksde.UI.Toasts";
        }
    }
}
