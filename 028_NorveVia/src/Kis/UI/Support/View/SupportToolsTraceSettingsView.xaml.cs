/*
 * Code-behind for the support tools trace settings view. It only loads the XAML content in its
 * constructor and has no logic of its own.
 */
namespace NorveVia.Kis.UI.Support.View
{
    using System.Windows;
    using System.Windows.Controls;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Interaction logic for SupportToolsTraceSettingsView.xaml
    /// </summary>
    public partial class SupportToolsTraceSettingsView : UserControl
    {
        public SupportToolsTraceSettingsView()
        {
            this.InitializeComponent();
        }
    }
}
