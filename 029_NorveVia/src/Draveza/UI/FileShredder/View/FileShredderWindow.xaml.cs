/*
 * Code-behind for the shredder window that only loads its XAML.
 */
namespace NorveVia.Kis.UI.FileShredder.View
{
    public partial class FileShredderWindow
    {
        public FileShredderWindow()
        {
            InitializeComponent();
        }
    }
}
