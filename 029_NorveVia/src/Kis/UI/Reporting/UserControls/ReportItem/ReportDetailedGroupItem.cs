/*
 * A templated WPF control with a string Header dependency property, used for detailed report group
 * items.
 */
namespace NorveVia.Kis.UI.Reporting.UserControls.ReportItem;

using System.Windows;
using System.Windows.Controls;

public class ReportDetailedGroupItem : Control
{
    public static readonly DependencyProperty HeaderProperty;

    static ReportDetailedGroupItem()
    {
        HeaderProperty = DependencyProperty.Register("Header", typeof(string),
            typeof(ReportDetailedGroupItem));
        // Overriding the default style key makes WPF look up a theme style keyed by this type
        // instead of the base Control style.
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(ReportDetailedGroupItem),
            new FrameworkPropertyMetadata(typeof(ReportDetailedGroupItem)));
    }
    public string Header
    {
        get { return (string)GetValue(HeaderProperty); }
        set { SetValue(HeaderProperty, value); }
    }
}
