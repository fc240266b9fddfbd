/*
 * Adds an IsAdmin helper that asks the facade whether the current account is administrative and
 * traces the answer.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.WeakSettings.SettingsList.ViewModel
{
    /// <summary>
    /// Extension class for <see cref="IWeakSettingsPerUserFacade"/>
    /// </summary>
    public static class WeakSettingsPerUserFacadeExtensions
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("WeakSettings");
        public static bool IsAdmin(this IWeakSettingsPerUserFacade facade)
        {
            var isAdmin = false;
            // The answer comes back through the ref argument and the call's return value is
            // ignored, so false stays if the facade leaves the argument unset.
            facade.IsAdministrativeAccount(ref isAdmin);
            Tracer.TraceDebug($"WeakSettingsPerUserFacade: IsAdmin = {isAdmin}");
            return isAdmin;
        }
    }
}
