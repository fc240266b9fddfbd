using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ColumnHeaders
{
    /// <summary>
    /// A column header of a tree list box that carries a tick for all rows of its column; null when
    /// only some rows are ticked.
    /// </summary>
    public class CheckBoxColumnHeader : GridViewColumnHeader
    {
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register(nameof(IsChecked), typeof(bool?), typeof(CheckBoxColumnHeader),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public bool? IsChecked
        {
            get => (bool?)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }
    }
}
