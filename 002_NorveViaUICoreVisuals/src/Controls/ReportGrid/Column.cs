using System.Windows;

namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid
{
    /// <summary>
    /// Attached values of a report grid column: the id it is saved, sorted and filtered by, and
    /// whether it is shown when no saved layout says otherwise.
    /// </summary>
    public static class Column
    {
        public static readonly DependencyProperty Id =
            DependencyProperty.RegisterAttached(nameof(Id), typeof(object), typeof(Column));

        public static readonly DependencyProperty IsVisibleByDefault =
            DependencyProperty.RegisterAttached(nameof(IsVisibleByDefault), typeof(bool), typeof(Column), new PropertyMetadata(true));

        public static object GetId(DependencyObject column) => column.GetValue(Id);

        public static void SetId(DependencyObject column, object value) => column.SetValue(Id, value);

        public static bool GetIsVisibleByDefault(DependencyObject column) => (bool)column.GetValue(IsVisibleByDefault);

        public static void SetIsVisibleByDefault(DependencyObject column, bool value) => column.SetValue(IsVisibleByDefault, value);
    }
}
