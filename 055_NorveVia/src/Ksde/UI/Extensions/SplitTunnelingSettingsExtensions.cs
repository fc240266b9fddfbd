using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Extensions;

/// <summary>
/// Расширения <see cref="SplitTunnelingSettings"/>.
/// </summary>
public static class SplitTunnelingSettingsExtensions
{
    /// <summary>
    /// Получает список настроек для приложений, указанных в исключениях VPN.
    /// </summary>
    /// <param name="settings"><see cref="SplitTunnelingSettings"/> - настройки разделённого туннелирования.</param>
    /// <returns>Список настроек для приложений, указанных в исключениях VPN.</returns>
    public static IList<ApplicationSettings> GetApplicationSettings(this SplitTunnelingSettings settings)
    {
        // In Bind mode the in-tunnel list holds the exceptions; in every other mode the
        // out-of-tunnel list does.
        return settings.TrafficBindMode == TrafficBindMode.InTunnel
            ? settings.InTunnelApplications
            : settings.OutOfTunnelApplications;
    }

    /// <summary>
    /// Задаёт настройки приложений, указанных в исключениях VPN.
    /// </summary>
    /// <param name="settings"><see cref="SplitTunnelingSettings"/> - настройки разделённого туннелирования.</param>
    /// <param name="applicationSettings">Список настроек приложений - исключений VPN.</param>
    public static void SetApplicationSettings(this SplitTunnelingSettings settings, IList<ApplicationSettings> applicationSettings)
    {
        // Only the list that matches the current mode is replaced, and the other list keeps its
        // old entries.
        if (settings.TrafficBindMode == TrafficBindMode.InTunnel)
        {
            // Clear followed by AddRange replaces the contents inside the existing list instance
            // instead of assigning a new list.
            settings.InTunnelApplications.Clear();
            settings.InTunnelApplications.AddRange(applicationSettings);
        }
        else
        {
            settings.OutOfTunnelApplications.Clear();
            settings.OutOfTunnelApplications.AddRange(applicationSettings);
        }
    }

    /// <summary>
    /// Удаляет настройки приложений, указанных в исключениях VPN, по указанному пути запуска процесса.
    /// </summary>
    /// <param name="settings"><see cref="SplitTunnelingSettings"/> - настройки разделённого туннелирования.</param>
    /// <param name="applicationPath">Путь процесса.</param>
    public static void RemoveApplication(this SplitTunnelingSettings settings, string applicationPath)
    {
        if (settings.TrafficBindMode == TrafficBindMode.InTunnel)
        {
            // Paths are compared with string ==, which is ordinal and case-sensitive, so a path
            // that differs only in letter case does not match.
            ApplicationSettings existingValue = settings.InTunnelApplications.GuardedSingle(x => x.Path == applicationPath);
            settings.InTunnelApplications.Remove(existingValue);
        }
        else
        {
            // Same single-match lookup as in Bind mode, applied to the out-of-tunnel list.
            ApplicationSettings existingValue = settings.OutOfTunnelApplications.GuardedSingle(x => x.Path == applicationPath);
            settings.OutOfTunnelApplications.Remove(existingValue);
        }
    }
}
