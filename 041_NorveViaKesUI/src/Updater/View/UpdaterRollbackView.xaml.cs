/*
 * Code-behind for the rollback view; the constructor loads its XAML markup.
 */
namespace NorveVia.Kes.UI.Updater.View;

using System.Windows.Controls;

public partial class UpdaterRollbackView
{
    public UpdaterRollbackView()
    {
        this.InitializeComponent();
    }
}
