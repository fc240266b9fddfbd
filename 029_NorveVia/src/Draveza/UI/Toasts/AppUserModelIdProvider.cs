/*
 * Returns the same shell constant from every GetId call, so each caller receives one shared
 * identifier.
 */
using NorveVia.UI.Platform.Toasts;

namespace NorveVia.Kis.UI.Toasts
{
    public sealed class AppUserModelIdProvider : IAppUserModelIdProvider
    {
        public string GetId()
        {
            return NorveVia.Platform.UI.Shell.Services.Constants.MetroShortcutAppId;
        }
    }
}
