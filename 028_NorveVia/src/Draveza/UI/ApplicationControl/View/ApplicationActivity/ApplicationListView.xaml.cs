/*
 * List view whose only behaviour is passing each row context menu opening to its view model.
 */
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;

using Prism.Regions;

using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.ApplicationControl.View.ApplicationActivity
{
    public partial class ApplicationListView : UserControl
    {
        public ApplicationListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DataContext must be an ApplicationListViewModel when a menu opens; otherwise the cast
        /// throws.
        /// </summary>
        private void RowMenu_OnOpened(object sender, RoutedEventArgs e)
        {
            ((ApplicationListViewModel)DataContext).OnContextMenuOpened(this);
        }
    }
}
