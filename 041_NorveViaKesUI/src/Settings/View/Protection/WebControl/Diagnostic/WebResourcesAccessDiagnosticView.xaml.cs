/*
 * Code-behind for a diagnostic view derived from ConfirmationSettingsControl. Its constructor only
 * loads the XAML content through InitializeComponent, and the class adds no members or logic
 * beyond its base class.
 */
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Customizer;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Protection.WebControl.Diagnostic
{
    /// <summary>
    /// Interaction logic for WebResourcesAccessDiagnosticView.xaml
    /// </summary>
    public partial class WebResourcesAccessDiagnosticView : ConfirmationSettingsControl
    {
        public WebResourcesAccessDiagnosticView()
        {
            InitializeComponent();
        }
    }
}
