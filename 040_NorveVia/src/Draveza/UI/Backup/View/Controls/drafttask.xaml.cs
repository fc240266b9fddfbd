/*
 * The constructor only loads the control's XAML markup through InitializeComponent.
 */
namespace NorveVia.Kis.UI.Backup.View.Controls
{
    public sealed partial class DraftTask
    {
        public DraftTask()
        {
            InitializeComponent();
        }
    }
}
