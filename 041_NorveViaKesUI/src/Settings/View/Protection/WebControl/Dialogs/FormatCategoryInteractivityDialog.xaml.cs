/*
 * Code-behind for a dialog derived from InteractivityDialog; the constructor only loads its XAML
 * content and adds no other logic.
 */
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kes.UI.Settings.View.Protection.WebControl.Dialogs
{
    /// <summary>
    /// Interaction logic for FormatCategoryInteractivityDialog.xaml
    /// </summary>
    public partial class FormatCategoryInteractivityDialog : InteractivityDialog
    {
        public FormatCategoryInteractivityDialog()
        {
            InitializeComponent();
        }
    }
}
