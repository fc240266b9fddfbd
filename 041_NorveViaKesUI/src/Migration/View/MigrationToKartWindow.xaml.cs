/*
 * Code-behind for the migration window; it only loads its XAML-defined content.
 */
namespace NorveVia.Kes.UI.Migration.View
{
    public sealed partial class MigrationToKartWindow
    {
        public MigrationToKartWindow() => InitializeComponent();
    }
}
