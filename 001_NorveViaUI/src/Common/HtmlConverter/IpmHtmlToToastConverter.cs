/*
 * Turns IPM HTML into plain toast text plus the links found in it. HtmlParser builds the inlines,
 * and a callback gathers links while it parses. Empty or blank text yields None.
 */
using NorveVia.UI.Core.Visuals.Converters.HtmlConverter;
using NorveVia.UI.Core.Visuals.Converters.HtmlToInlinesConverter;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.UI.Common.HtmlConverter;

public sealed class IpmHtmlToToastConverter
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get("Ipm");

    public Framework.Eka.Optional.Option<IpmToastData> ParseHtml(string html)
    {
        var links = new List<string>();
        // The parser passes each link it meets to the callback, so the links are collected as a
        // side effect of parsing.
        var inlines = HtmlParser.Parse(html, _ => null, link => links.Add(link), nameof(html));
        if (inlines.IsEmpty)
        {
            // The raw HTML goes into the warning so that failed input can be seen.
            Trace.TraceWarning($"Cannot parse ipm html for toast: {html}");
            return Framework.Eka.Optional.Option<IpmToastData>.None;
        }

        // Inline texts are joined with no separator, so words split across two inlines stay
        // joined.
        var text = string.Join(string.Empty, inlines.Select(r => TextBlockExtensions.GetTextBetweenTextPointers(r.ContentStart, r.ContentEnd)));
        // Whitespace-only text gives None even when links were collected.
        return string.IsNullOrWhiteSpace(text) ? Framework.Eka.Optional.Option<IpmToastData>.None : Framework.Eka.Optional.Option.Some(new IpmToastData
        {
            Text = text,
            Links = links,
        });
    }
}

public sealed class IpmToastData
{
    public IpmToastData()
    {
        // Links starts empty, so a new instance never has a null list.
        Links = new List<string>();
    }

    public string? Text { get; set; }
    public List<string> Links { get; set; }
}
