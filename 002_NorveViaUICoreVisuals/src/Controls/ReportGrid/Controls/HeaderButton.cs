/*
 * When the button is clicked, it finds the enclosing ReportGrid that uses a GridView and the
 * GridViewColumnHeader the button sits in. It stores that column's id as the grid's
 * SelectedColumnId and opens the grid's FilterContextMenu under the header.
 */
using System.Windows.Controls;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Utils;

namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid.Controls
{
    public class HeaderButton : Button
    {
        public HeaderButton()
        {

        }
        protected override void OnClick()
        {
            var report = Parent.FindParentOfType<ReportGrid>();
            var view = report?.View as GridView;

            if (view == null)
                return;

            var columnHeader = Parent.FindParentOfType<GridViewColumnHeader>();

            if(columnHeader == null) return;

            var column = columnHeader.Column;

            object columnId = Column.GetId(column);
            var menu = report?.FilterContextMenu;

            if (menu == null)
                return;

            menu.DataContext = report;

            report.SelectedColumnId = columnId;
            menu.PlacementTarget = columnHeader;
            menu.IsOpen = true;

            // This line runs only after the menu has opened, and every early return skips it, so
            // Click handlers don't run when the grid, header or menu is missing.
            base.OnClick();
        }
    }
}
