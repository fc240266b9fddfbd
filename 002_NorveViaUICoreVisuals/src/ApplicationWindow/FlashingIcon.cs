using System.Windows;

using NorveVia.UI.Framework.UiKit.Windows;

namespace NorveVia.UI.Core.Visuals.ApplicationWindow;

/// <summary>
/// Предоставляет функционал мигания иконки на панели индикаторов
/// </summary>
public static class FlashingIcon
{
    /// <summary>
    /// Запускает мигание иконки на панели индикаторов
    /// </summary>
    public static void StartFlashing(nint? windowHandle = default) => (windowHandle ?? MainWindowHandle).StartFlashing();

    /// <summary>
    /// Останавливает мигание иконки на панели индикаторов
    /// </summary>
    public static void StopFlashing(nint? windowHandle = default) => (windowHandle ?? MainWindowHandle).StopFlashing();

    /// <summary>
    /// Needs Application.Current and its MainWindow to exist; passing an explicit handle avoids
    /// that lookup.
    /// </summary>
    private static nint MainWindowHandle => Application.Current.MainWindow.GetHandle();
}
