using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Support.View
{
    /// <summary>
    /// The privacy policy page of the support section (the view launcher's ShowSupportPrivacyPolicy).
    /// </summary>
    public partial class SupportPrivacyPolicyView : UserControl
    {
        public SupportPrivacyPolicyView()
        {
            InitializeComponent();
        }
    }
}
