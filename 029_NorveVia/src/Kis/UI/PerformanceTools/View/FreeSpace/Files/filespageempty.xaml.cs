/*
 * Code-behind for a page derived from WizardPage with two content slots, TopAdditionaContent and
 * BottomAdditionalContent, that XAML can fill; the constructor only loads the markup.
 */
using System.Windows;
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.Files {
    /// <summary>
    /// Interaction logic for FilesPageEmpty.xaml
    /// </summary>
    public partial class FilesPageEmpty : WizardPage {

        /// <summary>
        /// The registered name matches the wrapper property name exactly, which XAML relies on when
        /// it sets TopAdditionaContent.
        /// </summary>
        public static readonly DependencyProperty TopAdditionaContentProperty =
            DependencyProperty.Register("TopAdditionaContent", typeof(object), typeof(FilesPageEmpty));

        public static readonly DependencyProperty BottomAdditionalContentProperty =
            DependencyProperty.Register("BottomAdditionalContent", typeof(object), typeof(FilesPageEmpty));

        public object TopAdditionaContent {
            get => GetValue(TopAdditionaContentProperty);
            set => SetValue(TopAdditionaContentProperty, value);
        }

        public object BottomAdditionalContent {
            get => GetValue(BottomAdditionalContentProperty);
            set => SetValue(BottomAdditionalContentProperty, value);
        }

        public FilesPageEmpty() {
            InitializeComponent();
        }

    }
}
