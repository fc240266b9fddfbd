/*
 * Code-behind for a tutorial slide; it only loads its XAML.
 */
namespace NorveVia.Ksde.UI.Tutorial.View
{
    using System.Windows.Controls;

    public partial class Slide2 : UserControl
    {
        public Slide2()
        {
            InitializeComponent();
        }
    }
}
