/*
 * Code-behind for a WPF user control; the class holds no state or handlers and only loads its XAML
 * markup.
 */
namespace NorveVia.Kes.UI.Settings.View.Additional.ThreatsAndExclusions
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ExclusionsPresetList.xaml
    /// </summary>
    public partial class ExclusionsPresetList : UserControl
    {
        public ExclusionsPresetList()
        {
            // Builds the markup-defined content, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
