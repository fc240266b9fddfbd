/*
 * Decides at startup which UI theme the product runs with and saves it to storage; an enabled
 * custom skin takes precedence over the theme manager's theme. When no custom skin is active, it
 * handles theme changes only once. The first change whose sender's source is not System
 * unsubscribes the handler and registers a continuation on a new finalization stage. That
 * continuation restarts the GUI normally if the main window is visible and silently otherwise.
 */
using NorveVia.Kis.UI.Bootstrapping;
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.UiKit.Theme;

namespace NorveVia.Kis.UI.Shell.UiThemeManager;

[RegisterType(typeof(ICurrentUiThemeProvider))]
public sealed class CurrentUiThemeManager : ICurrentUiThemeProvider
{
    /// <summary>
    /// These factories are invoked only inside the restart continuation, not at construction.
    /// </summary>
    private readonly Func<FinalizationActionsStageBase> _finalizationActionsStageFactory;
    private readonly Func<IProductController> _productControllerFactory;
    private readonly ICurrentUiThemeStorage _currentUiThemeStorage;
    private readonly Func<IVisibleViewsController> _visibleViewsControllerFactory;
    private readonly IRegistry _registry;
    private readonly ProductType _productType;
    private readonly IThemeManager _themeManager;

    public CurrentUiThemeManager(
        IThemeManager themeManager,
        UiSkinStorage uiSkinStorage,
        ICurrentUiThemeStorage currentUiThemeStorage,
        Func<IVisibleViewsController> visibleViewsControllerFactory,
        Func<FinalizationActionsStageBase> finalizationActionStageFactory,
        Func<IProductController> productControllerFactory)
    {
        _themeManager = themeManager.EnsureArgumentIsNotNull();
        _visibleViewsControllerFactory = visibleViewsControllerFactory.EnsureArgumentIsNotNull();
        _finalizationActionsStageFactory = finalizationActionStageFactory.EnsureArgumentIsNotNull();
        _productControllerFactory = productControllerFactory.EnsureArgumentIsNotNull();

        // With a custom skin enabled, the theme is Custom whatever the theme manager reports, and
        // no change handler is attached.
        CurrentUiTheme = uiSkinStorage.CustomSkinEnabled
            ? ProductUiTheme.Custom
            : themeManager.Theme.Cast();
        if (CurrentUiTheme != ProductUiTheme.Custom)
        {
            Tracer.TraceInformation("Setting ThemeChanged event handler");
            _themeManager.ThemeChanged += OnThemeChanged;
        }

        // The save result only changes the debug trace; a failed save does not stop startup.
        var isThemeSaved = currentUiThemeStorage.Save(CurrentUiTheme);
        Tracer.TraceDebug($"Current UI theme {(isThemeSaved ? "was" : "wasn't")} saved in registry");
        Tracer.TraceInformation($"UI starts with {CurrentUiTheme} theme");
    }

    /// <inheritdoc />
    public ProductUiTheme CurrentUiTheme { get; }

    /// <summary>
    /// Reads the theme manager's live theme, not CurrentUiTheme, so with a custom skin the folder
    /// still follows the underlying theme's lowercased name.
    /// </summary>
    public string GetUiThemeLocalizationFolderName() => _themeManager.Theme.ToString().ToLowerInvariant();

    private void OnThemeChanged(IThemeManager sender, ThemeChangedEventArgs e)
    {
        if (sender.Source is ThemeSource.System)
            return; // the system theme will be applied for us in case of our theme is not overridden

        Tracer.TraceInformation($"Change system UI theme detected to {e.NewTheme}. Trying to restart GUI.");

        // Unsubscribing before scheduling makes later change events do nothing, so at most one
        // restart is scheduled per instance.
        _themeManager.ThemeChanged -= OnThemeChanged;

        _finalizationActionsStageFactory()
            .ContinueWith(() =>
            {
                // VisibleViewsController could create MainWindow with MainWindowVM and MainWindowCreator 
                if (_visibleViewsControllerFactory().IsMainWindowVisible)
                {
                    // named, visible window, just restart it
                    _productControllerFactory().RestartGui(new List<string>());
                }
                else
                {
                    // no GUI at the moment, restart without launching UI views
                    _productControllerFactory().SilentlyRestartGui();
                }
            });
    }

    private static ComponentTracer Tracer { get; } = ComponentTracer.Get("ThemeManager");
}
