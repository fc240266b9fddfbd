/*
 * Code-behind for the activation start page; it only loads its XAML.
 */
namespace NorveVia.Kes.UI.Activation.View
{
    public partial class KesActivationStartPage
    {
        public KesActivationStartPage()
        {
            InitializeComponent();
        }
    }
}
