using System.Windows;

namespace NorveVia.Kis.UI.Settings.View
{
    /// <summary>
    /// The dialog that tells a settings export or import failed; its data context is an
    /// ExportOrImportErrorDialogViewModel with the result code.
    /// </summary>
    public sealed partial class ExportOrImportErrorDialog : Window
    {
        public ExportOrImportErrorDialog()
        {
            InitializeComponent();
        }
    }
}
