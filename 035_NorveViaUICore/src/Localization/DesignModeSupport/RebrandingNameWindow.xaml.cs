/*
 * Window that shows a rebranding name in a text block and closes itself when its OK button is
 * clicked. The name is stored only in that text block.
 */
namespace NorveVia.UI.Core.Localization.DesignModeSupport
{
    /// <summary>
    /// Interaction logic for RebrandingNameWindow.xaml
    /// </summary>
    public partial class RebrandingNameWindow
    {
        public string RebrandingName
        {
            get
            {
                return _rebrandingNameTextBlock.Text;
            }
            set
            {
                _rebrandingNameTextBlock.Text = value;
            }
        }

        public RebrandingNameWindow()
        {
            InitializeComponent();

            // This runs after InitializeComponent because that call creates _okButton from the
            // XAML.
            _okButton.Click += (sender, args) => Close();
        }
    }
}
