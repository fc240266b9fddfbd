using System.Windows.Documents;

namespace NorveVia.Setup.UI.Services.Printing
{
    /// <summary>
    /// Interaction logic for DocumentTemplate.xaml
    /// </summary>
    public partial class DocumentTemplate : FlowDocument
    {
        /// <summary>
        /// InitializeComponent creates ContentSection, which the printer fills.
        /// </summary>
        public DocumentTemplate()
        {
            InitializeComponent();
        }
    }
}
