/*
 * Code-behind for the path selection dialog window. Its only logic is building the content
 * declared in the XAML markup.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Native;
using NorveVia.UI.Core.Types;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Prism.Extensions;
using NorveVia.UI.Platform.Services.Windowing;
using NorveVia.UI.Platform.Views.PathBrowsing.ViewModel;
using NorveVia.UI.Platform.Views.Utils;

namespace NorveVia.UI.Platform.Views.PathBrowsing.View
{
    /// <summary>
    /// The class represents path selection dialog window.
    /// </summary>
    public partial class PathBrowseDialog
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        public PathBrowseDialog()
        {
            // The WPF-generated InitializeComponent loads the XAML and creates its named elements.
            // They do not exist before this call returns.
            InitializeComponent();
        }
    }
}
