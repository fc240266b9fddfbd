/*
 * Wraps an ICommand in a dependency object, so a command can be stored as a keyed entry of
 * HtmlConverterBehavior's Commands dictionary and reached through Source.
 */
using System.Windows;
using System.Windows.Input;

namespace NorveVia.UI.Common.HtmlConverter;

public class ResourceCommand : DependencyObject
{
    public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source",
        typeof(ICommand), typeof(ResourceCommand), new PropertyMetadata(null));

    public ICommand Source
    {
        get => (ICommand)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }
}
