/*
 * Code-behind for the key file activation page; it only loads its XAML.
 */
namespace NorveVia.Kes.UI.Activation.View
{
    public partial class KesActivationKeyFilePage
    {
        public KesActivationKeyFilePage()
        {
            InitializeComponent();
        }
    }
}
