/*
 * Code-behind for the warning view; the constructor loads its XAML markup.
 */
namespace NorveVia.Kes.UI.Updater.View;

using System.Windows.Controls;

public partial class UpdaterWarningView
{
    public UpdaterWarningView()
    {
        this.InitializeComponent();
    }
}
