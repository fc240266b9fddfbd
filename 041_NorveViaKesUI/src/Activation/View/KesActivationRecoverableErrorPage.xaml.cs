/*
 * Code-behind for the recoverable error page; it only loads its XAML.
 */
namespace NorveVia.Kes.UI.Activation.View
{
    public partial class KesActivationRecoverableErrorPage
    {
        public KesActivationRecoverableErrorPage()
        {
            InitializeComponent();
        }
    }
}
