namespace NorveVia.Kis.UI.Backup.View.Controls
{
    /// <summary>
    /// Логика взаимодействия для WizardFooterButtons.xaml
    /// </summary>
    public sealed partial class WizardFooterButtons
    {
        public WizardFooterButtons()
        {
            // InitializeComponent loads the XAML, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
