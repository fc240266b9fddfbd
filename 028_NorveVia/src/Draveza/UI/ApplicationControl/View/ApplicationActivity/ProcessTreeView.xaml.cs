/*
 * Tree view whose only behaviour is passing each row context menu opening to its view model.
 */
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;

using Prism.Regions;

using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.ApplicationControl.View.ApplicationActivity
{
    public partial class ProcessTreeView : UserControl
    {
        public ProcessTreeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DataContext must be a ProcessTreeViewModel when a menu opens; otherwise the cast throws.
        /// </summary>
        private void RowMenu_OnOpened(object sender, RoutedEventArgs e)
        {
            ((ProcessTreeViewModel)DataContext).OnContextMenuOpened(this);
        }
    }
}
