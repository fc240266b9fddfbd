/*
 * Code-behind for the main updater view; the constructor loads its XAML markup.
 */
namespace NorveVia.Kes.UI.Updater.View
{
    using System.Windows.Controls;

    public partial class UpdaterView
    {
        public UpdaterView()
        {
            this.InitializeComponent();
        }
    }
}
