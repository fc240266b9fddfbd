using System.Windows;
using System.Windows.Interop;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.MainWindow.ViewModel;
using NorveVia.Kis.UI.ProgressTaskBar;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kis.UI.MainWindow.View
{
    /// <summary>
    /// Main window for DRAVEZA and DRALAZO.
    /// </summary>
    /// <seealso cref="ProgressBarWindow" />
    /// <seealso cref="IVisibleWindow" />
    public class AppMainWindowContainer : ProgressBarWindow, IVisibleWindow
    {
        /// <summary>
        /// Gets a value indicating whether is window visible.
        /// </summary>
        /// <value>Returns "true" if window visible; otherwise, "false".</value>
        public virtual bool IsWindowVisible { get; } = false;

        /// <summary>
        /// Shows window.
        /// </summary>
        public virtual void ShowWindow()
        {
        }
    }
}
