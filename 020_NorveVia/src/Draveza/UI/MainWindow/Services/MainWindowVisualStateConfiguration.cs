/*
 * Immutable request describing how the main window should look: an optional visual state, a visual
 * type that is Default unless given, and the non-null object asking for it.
 */
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.MainWindow.Services;

public sealed class MainWindowVisualStateConfiguration
{
    public MainWindowVisualStateConfiguration(
        MainWindowVisualState? desiredVisualState,
        object source,
        MainWindowVisualType visualType = MainWindowVisualType.Default)
    {
        Guard.ArgumentIsNotNull(source, nameof(source));

        Source = source;
        State = desiredVisualState;
        Type = visualType;
    }

    public MainWindowVisualState? State { get; }

    public MainWindowVisualType Type { get; }

    /// <summary>
    /// Transparency is not stored but derived, so it is true only for the Chat type.
    /// </summary>
    public bool IsTransparent => Type == MainWindowVisualType.Chat;

    /// <summary>
    /// Объект, запрашивающий обновление состояния главного окна
    /// </summary>
    public object Source { get; }
}
