namespace NorveVia.UI.Framework.UiKit.Windows;

/// <summary>
/// Ids of the window hooks that the kit itself adds.
/// </summary>
public static class WindowHooks
{
    public const string ScrollMonitoringHook = "ScrollMonitoringHook";
}
