namespace NorveVia.Ksde.UI.WhatsNew.View {
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for WhatsNewView.xaml
    /// </summary>
    public partial class WhatsNewView : UserControl {
        /// <summary>
        /// InitializeComponent loads the markup from WhatsNewView.xaml into this control.
        /// </summary>
        public WhatsNewView() {
            InitializeComponent();
        }
    }
}
