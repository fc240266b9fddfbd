using System;
using System.Windows;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.View;

/// <summary>
/// Interaction logic for MainWindowContainer.xaml
/// </summary>
public partial class MainWindowContainer
{
    /// <summary>
    /// Container window for main view
    /// </summary>
    /// <param name="visibleWindows">Gets main window list registrator</param>
    public MainWindowContainer(Func<VisibleWindows> visibleWindows)
    {
        // This checks the factory only; the registry itself is fetched later, when the window
        // loads.
        Guard.ArgumentIsNotNull(visibleWindows);

        InitializeComponent();

        // Registration waits for Loaded, so only a window that has actually been shown is listed,
        // under its own type as key.
        Loaded += (o, e) =>
        {
            visibleWindows().RegisterWindow(this, typeof(MainWindowContainer));
        };
    }
}
