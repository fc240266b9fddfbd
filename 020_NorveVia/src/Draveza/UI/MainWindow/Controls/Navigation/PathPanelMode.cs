using NorveVia.Kis.UI.MainWindow.ViewModel;
using NorveVia.UI.Framework.Mvvm;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using NorveVia.UI.Platform.Services.ViewModel;

namespace NorveVia.Kis.UI.MainWindow.Controls.Navigation
{
    /// <summary>
    /// Modes of the Navigation Bar paths
    /// </summary>    
    public enum PathPanelMode
    {
        /// <summary>
        /// Simple paths, that contains previous pages.
        /// </summary>
        Default,

        /// <summary>
        /// Single-word paths, that contain previous pages (used for license dialogs, etc).
        /// </summary>
        Simplified,

        /// <summary>
        /// Single-word paths, that contain parent pages (used for non-linear navigation items).
        /// </summary>
        ParentSegmentOnly,
    }
}
