/*
 * Turns a link in HTML content into an ICommand, or null, using the element, the content type and
 * id, and a per-element command lookup.
 */
using System.Windows;
using System.Windows.Input;

namespace NorveVia.UI.Core.Visuals.Converters.HtmlConverter;

public interface IHtmlLinkHandler
{
    ICommand? HandleLink(DependencyObject dependencyObject,
        Func<DependencyObject, Dictionary<string, ResourceCommand>> getCommands,
        string link,
        string contentType,
        string contentId);
}
