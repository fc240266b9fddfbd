/*
 * Code-behind for the activation progress page; it only loads its XAML.
 */
namespace NorveVia.Kes.UI.Activation.View
{
    public partial class KesActivationProgressPage
    {
        public KesActivationProgressPage()
        {
            InitializeComponent();
        }
    }
}
