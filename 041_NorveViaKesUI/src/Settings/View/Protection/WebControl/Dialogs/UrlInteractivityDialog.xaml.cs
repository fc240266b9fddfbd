/*
 * Code-behind for an InteractivityDialog subclass whose constructor only loads its XAML content
 * and adds no other logic.
 */
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kes.UI.Settings.View.Protection.WebControl.Dialogs
{
    /// <summary>
    /// Interaction logic for UrlInteractivityDialog.xaml
    /// </summary>
    public partial class UrlInteractivityDialog : InteractivityDialog
    {
        public UrlInteractivityDialog()
        {
            InitializeComponent();
        }
    }
}
