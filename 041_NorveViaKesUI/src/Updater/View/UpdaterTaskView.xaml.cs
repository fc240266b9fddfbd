/*
 * Code-behind for the task view; the constructor loads its XAML markup.
 */
namespace NorveVia.Kes.UI.Updater.View;

using System.Windows.Controls;

public partial class UpdaterTaskView
{
    public UpdaterTaskView()
    {
        this.InitializeComponent();
    }
}
