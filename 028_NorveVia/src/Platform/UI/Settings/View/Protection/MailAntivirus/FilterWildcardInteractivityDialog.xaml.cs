/*
 * A dialog built on InteractivityDialog whose constructor only loads its XAML markup.
 */
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Platform.UI.Settings.View.Protection.MailAntivirus
{
    /// <summary>
    /// Interaction logic for FilterWildcardInteractivityDialog.xaml
    /// </summary>
    public partial class FilterWildcardInteractivityDialog : InteractivityDialog
    {
        public FilterWildcardInteractivityDialog()
        {
            // Elements named in the XAML are null until this call has run.
            InitializeComponent();
        }
    }
}
