/*
 * Code-behind for the trial migration window; its constructor only loads the XAML.
 */
#nullable enable
namespace NorveVia.Kart.UI.Trial.View
{
    using System.Windows;

    public sealed partial class TrialMigrationWindow : Window
    {
        public TrialMigrationWindow()
        {
            InitializeComponent();
        }
    }
}
