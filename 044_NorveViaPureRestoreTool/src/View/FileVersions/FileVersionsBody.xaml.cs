using System.Windows.Controls;

namespace NorveVia.Pure.RestoreTool.View.FileVersions
{
    /// <summary>
    /// Interaction logic for FileVersionsBody.xaml
    /// </summary>
    public partial class FileVersionsBody : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileVersionsBody"/> class.
        /// </summary>
        public FileVersionsBody()
        {
            // Must run before any named element from FileVersionsBody.xaml is touched, since those
            // fields stay null until it does.
            this.InitializeComponent();
        }
    }
}
