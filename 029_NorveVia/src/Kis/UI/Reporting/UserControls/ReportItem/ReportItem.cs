/*
 * A button for report entries that adds a loading state, an icon style, a header and a note as
 * dependency properties, so templates and bindings can set them. Its look comes from a style keyed
 * by this type.
 */
namespace NorveVia.Kis.UI.Reporting.UserControls.ReportItem;

using System.Windows;
using System.Windows.Controls;

public class ReportItem : Button
{
    public static readonly DependencyProperty IsLoadingProperty;

    public static readonly DependencyProperty IconStyleProperty;
             
    public static readonly DependencyProperty HeaderProperty;

    public static readonly DependencyProperty NoteProperty;

    static ReportItem()
    {
        // These properties are registered without metadata, so IsLoading defaults to false and
        // none of them has a change callback.
        IsLoadingProperty = DependencyProperty.Register("IsLoading", typeof(bool),
            typeof(ReportItem));

        IconStyleProperty = DependencyProperty.Register("IconStyle", typeof(Style),
            typeof(ReportItem));
        
        // Header is typed object so it can hold text or any other content, while Note accepts only
        // a string.
        HeaderProperty = DependencyProperty.Register("Header", typeof(object),
            typeof(ReportItem));

        NoteProperty = DependencyProperty.Register("Note", typeof(string),
            typeof(ReportItem));
        
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(ReportItem),
            new FrameworkPropertyMetadata(typeof(ReportItem)));
    }

    public bool IsLoading
    {
        get { return (bool)GetValue(IsLoadingProperty); }
        set { SetValue(IsLoadingProperty, value); }
    }

    public Style IconStyle
    {
        get { return (Style)GetValue(IconStyleProperty); }
        set { SetValue(IconStyleProperty, value); }
    }
    
    public object Header
    {
        get { return GetValue(HeaderProperty); }
        set { SetValue(HeaderProperty, value); }
    }

    public string Note
    {
        get { return (string)GetValue(NoteProperty); }
        set { SetValue(NoteProperty, value); }
    }
}
