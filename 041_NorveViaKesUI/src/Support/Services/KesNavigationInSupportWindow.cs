/*
 * Supplies the support window to the shared support navigation base. It reuses the visible
 * KesSupportWindow when one exists, or else resolves a new one from the container, and reports
 * which of the two happened.
 */
using System;
using System.Windows;
using NorveVia.Kes.UI.Support.View;
using NorveVia.Kis.UI.Support.Services;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kes.UI.Support.Services;

public class KesNavigationInSupportWindow : NavigationInSupportWindowBase
{
    private readonly IUnityContainer _container;
    private readonly Lazy<WindowLauncher> _windowLauncher;

    public KesNavigationInSupportWindow(IUnityContainer container) : base(container)
    {
        _ = Guard.ArgumentIsNotNull(container);
        _container = container;
        // The launcher is resolved from the container on first use, not at construction.
        _windowLauncher = new Lazy<WindowLauncher>(() => _container.Resolve<WindowLauncher>());
    }

    protected override (Window SupportWindow, bool IsWindowCreated) GetOrCreateSupportWindow()
    {
        // Only the factory callback sets this flag, so it becomes true only when the launcher
        // invokes the factory to build a window.
        var isWindowCreated = false;
        var window = _windowLauncher.Value.GetOrCreateVisibleWindow<KesSupportWindow>(() =>
        {
            isWindowCreated = true;
            return _container.ResolveView<KesSupportWindow>();
        });
        return (window, isWindowCreated);
    }
}
