namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid.Controls
{
    using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Utils;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// A list view item supporting also cell context menu.
    /// </summary>
    public class VirtualListViewItem : ListViewItem
    {
        /// <summary>
        /// Gets report grid control.
        /// </summary>
        public ReportGrid Grid { get; }

        /// <summary>
        /// Creates new virtual list view item.
        /// </summary>
        public VirtualListViewItem(ReportGrid grid)
        {
            this.Grid = grid;
        }

        /// <summary>
        /// A callback property which is called when one of the tracked dependency properties changed.
        /// </summary>
        /// <param name="e">Describes event arguments.</param>
        protected override void OnPropertyChanged(System.Windows.DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
        }

        /// <summary>
        /// Called before the <see cref="E:Control.MouseRightButtonUp" /> event occurs.
        /// </summary>
        /// <param name="e">The data for the event.</param>
        protected override void OnPreviewMouseRightButtonUp(MouseButtonEventArgs e)
        {
            // Cell lookup is by reference: the routed source must be one of the row presenter's
            // direct visual children, not an element nested inside a cell.
            var source = e.Source;

            var itemContainer = this;

            GridViewRowPresenter gridViewRowPresenter = itemContainer.GetVisualChild<GridViewRowPresenter>();

            if (gridViewRowPresenter == null)
            {
                // Without a row presenter there are no cells to resolve, so the click falls back
                // to the plain right-button handling.
                base.OnMouseRightButtonDown(e);
            }
            else
            {
                var columns = Grid.Columns;

                var children = gridViewRowPresenter.GetVisualChildCollection<FrameworkElement>();

                // Index counts presenter children in visual order and is matched against each
                // column's CellIndex, so both must follow the same ordering.
                var index = default(int);

                foreach (var child in children)
                {
                    if (source == child)
                    {
                        // First throws if no column claims this cell index, so every visible cell
                        // needs a column entry with a matching CellIndex.
                        var columnInfo = columns.First(c => c.CellIndex == index);
                        var columnIdentifier = columnInfo.Id;
                        var targetContextMenu = Grid.ItemContextMenu;
                        // With no item context menu configured the loop is left and the click gets
                        // only the default handling after it.
                        if (targetContextMenu == null)
                        {
                            break;
                        }

                        targetContextMenu.DataContext = Grid;

                        // Base handling runs before the column id is stored and the menu opens, so
                        // the row is handled as clicked while the menu's DataContext already
                        // points at the grid.
                        base.OnMouseRightButtonDown(e);

                        Grid.SelectedColumnId = columnIdentifier;

                        // Anchoring the menu to the clicked cell places it next to that cell, not
                        // next to the whole row.
                        targetContextMenu.PlacementTarget = child;
                        targetContextMenu.IsOpen = true;
                        return;
                    }

                    ++index;
                }

                base.OnMouseRightButtonDown(e);
            }
        }
    }
}
