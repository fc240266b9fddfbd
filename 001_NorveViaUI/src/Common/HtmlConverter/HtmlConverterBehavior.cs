/*
 * Renders a string onto a TextBlock through attached properties. Text without '<' is shown as
 * plain text; anything else is parsed into inlines whose links call SelectLinkHandler. A link
 * first looks for a matching ResourceCommand in the inherited Commands dictionary and runs it if
 * it can execute. Otherwise it sends a UI statistics event when a data context exists, opens the
 * link through IOpenUrlService with the ContentType name, and sends an IPM statistic carrying
 * ContentId.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Visuals.Extensions;
using NorveVia.UI.Core.Visuals.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Core.Visuals.Converters.HtmlToInlinesConverter;

namespace NorveVia.UI.Common.HtmlConverter;

public class HtmlConverterBehavior
{
    /// <summary>
    /// ContentType and ContentId have no change callback; they are read only when a link is
    /// handled, so they may be set before or after Html.
    /// </summary>
    public static readonly DependencyProperty ContentTypeProperty = DependencyProperty.RegisterAttached("ContentType",
        typeof(ContentType), typeof(HtmlConverterBehavior), new PropertyMetadata(ContentType.Undefined));
    public static readonly DependencyProperty ContentIdProperty = DependencyProperty.RegisterAttached("ContentId",
        typeof(string), typeof(HtmlConverterBehavior), new PropertyMetadata(string.Empty));
    /// <summary>
    /// The default is an empty string, so the callback runs only when a different value arrives; a
    /// null value still reaches OnContentChanged and throws.
    /// </summary>
    public static readonly DependencyProperty HtmlProperty = DependencyProperty.RegisterAttached("Html", typeof(string),
        typeof(HtmlConverterBehavior), new PropertyMetadata(string.Empty, OnContentChanged));
    /// <summary>
    /// Registered as "CommandsProperty", unlike its accessors; Inherits lets one dictionary set on
    /// a container reach every TextBlock below it.
    /// </summary>
    public static readonly DependencyProperty CommandsProperty = DependencyProperty.RegisterAttached("CommandsProperty",
        typeof(Dictionary<string, ResourceCommand>), typeof(HtmlConverterBehavior),
        new FrameworkPropertyMetadata((object)null, FrameworkPropertyMetadataOptions.Inherits));


    public static void SetContentType(UIElement element, ContentType value)
    {
        element.SetValue(ContentTypeProperty, value);
    }

    public static ContentType GetContentType(UIElement element)
    {
        return (ContentType)element.GetValue(ContentTypeProperty);
    }

    public static void SetContentId(UIElement element, string value)
    {
        element.SetValue(ContentIdProperty, value);
    }

    public static string GetContentId(UIElement element)
    {
        return (string)element.GetValue(ContentIdProperty);
    }

    public static void SetHtml(UIElement element, string value)
    {
        element.SetValue(HtmlProperty, value);
    }

    public static string GetHtml(UIElement element)
    {
        return (string)element.GetValue(HtmlProperty);
    }

    [AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
    public static Dictionary<string, ResourceCommand> GetCommands(DependencyObject target)
    {
        var value = (Dictionary<string, ResourceCommand>)target.GetValue(CommandsProperty);
        if (value != null)
        {
            return value;
        }

        // When nothing is set or inherited, an empty dictionary is stored locally, so the getter
        // never returns null and XAML can add entries through it.
        value = new Dictionary<string, ResourceCommand>();
        target.SetValue(CommandsProperty, value);

        return value;
    }

    public static void SetCommands(DependencyObject target, Dictionary<string, ResourceCommand> value)
    {
        target.SetValue(CommandsProperty, value);
    }

    private static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // The cast throws InvalidCastException if Html is attached to anything but a TextBlock.
        var htmlTextBlock = (TextBlock)d;
        if (e.NewValue == null)
        {
            throw new InvalidDataException("HtmlConverterBehavior Invalid value received. (" +
                                           GetStateString(htmlTextBlock, e) + ")");
        }

        var value = (string)e.NewValue;
        // Example: "Ready" becomes plain Text, while "Go <b>now</b>" contains '<' and is parsed
        // into inlines.
        if (!value.Contains("<"))
        {
            htmlTextBlock.Text = value;
        }
        else
        {
            var inlines = HtmlParser.Parse(value,
                s => SelectLinkHandler(s, htmlTextBlock, GetContentType(htmlTextBlock).ToString(),
                    GetContentId(htmlTextBlock)));
            // Old inlines are cleared first, so reassigning Html replaces rather than appends; an
            // empty parse result leaves the TextBlock blank.
            htmlTextBlock.Inlines.Clear();
            if (!inlines.IsEmpty) htmlTextBlock.Inlines.AddRange(inlines);
        }
    }

    private static string GetStateString(TextBlock textBlock, DependencyPropertyChangedEventArgs e)
    {
        // The nearest UserControl ancestor is used, else the nearest Window, else the TextBlock
        // itself, which is never null, so First cannot fail.
        var ownerType = new FrameworkElement?[]
            {
                textBlock.FindVisualParent<UserControl>(), textBlock.FindVisualParent<Window>(), textBlock
            }
            .Where(x => x != null)
            .First()!
            .GetType();

        return
            $"NewValue='{e.NewValue ?? "null"}', OldValue='{e.OldValue ?? "null"}', TextBlock.Name='{textBlock.Name}', ContentType='{GetContentType(textBlock)}', OwnerType='{(Type?)ownerType}'";
    }

    private static void SelectLinkHandler(string link, DependencyObject dependencyObject, string contentType,
        string contentId)
    {
        var commands = GetCommands(dependencyObject);
        if (commands != null && commands.Any(command => command.Key == link))
        {
            var command = commands[link].Source;
            command.IsNotNull($"Can't provide command for link '{link}'");
            // A command that cannot execute does not stop handling; control falls through to
            // statistics and URL opening, as for an unmapped link.
            if (command.CanExecute(null))
            {
                command.Execute(null);
                return;
            }
        }

        var service = ServiceLocator.GetService<DependencyObjectInfoProvider>();
        var dataContext = DependencyObjectInfoProvider.GetDataContext(dependencyObject);
        // The UI event is sent only when a data context exists and the factory builds an event for
        // this link.
        if (dataContext != null)
        {
            var factory = ServiceLocator.GetService<NorveVia.UI.Common.Statistic.UiEventStatistics.UiEventFactory>();
            var statEvent = factory.CreateIpmActionEvent(link, dataContext);
            if (statEvent != null)
            {
                var sender = ServiceLocator
                    .GetService<NorveVia.UI.Common.Statistic.UiEventStatistics.IUiEventSender>();
                sender.Send(statEvent);
            }
        }

        var openUrlService = ServiceLocator.GetService<IOpenUrlService>();
        openUrlService.IsNotNull("Can't resolve default IOpenUrlService for link handling");

        // The enum name, for example "Balloon", is passed as the content type.
        openUrlService.OpenUrl(link, contentType, EmptyPurchaseScenario.Instance);

        var ipm = ServiceLocator.GetService<IIpmStatisticsService>();
        // Sent after opening; ContentId defaults to an empty string when unset.
        ipm.SendStatisticsOnHtmlButtonInteractEvent(contentId, LicenseNotificationType.AutoStartIPM);
    }
}
