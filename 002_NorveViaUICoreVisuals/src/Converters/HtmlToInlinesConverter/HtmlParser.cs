using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Net;
using System.Text;
using System.Windows.Documents;
using System.Windows.Input;
using NorveVia.UI.Core.Visuals.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Core.Visuals.Converters.HtmlToInlinesConverter;

/// <summary>
/// Turns the small HTML subset of the product's texts (a with href, b, i, u, br and text with
/// entities) into WPF inlines. Text that is not in that subset, or whose tags do not nest, gives
/// no inlines at all.
/// </summary>
public static class HtmlParser
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreVisualsTraceComponents.Converters, nameof(HtmlParser));

    /// <summary>
    /// A click on a link calls <paramref name="linkHandler"/> with the link's href.
    /// </summary>
    public static ImmutableArray<Inline> Parse(string html, Action<string> linkHandler)
    {
        Guard.ArgumentIsNotNull(linkHandler, nameof(linkHandler));
        return Parse(html, link => new DelegateCommand(() => linkHandler(link)), _ => { }, nameof(html));
    }

    /// <summary>
    /// Each link runs the command that <paramref name="linkCommandProvider"/> gives for its href
    /// (none when it gives null), and is handed to <paramref name="linkFound"/> in document order
    /// while the text is parsed.
    /// </summary>
    public static ImmutableArray<Inline> Parse(string html, Func<string, ICommand> linkCommandProvider, Action<string> linkFound, string htmlArgumentName)
    {
        Guard.ArgumentIsNotNull(html, htmlArgumentName);
        Guard.ArgumentIsNotNull(linkCommandProvider, nameof(linkCommandProvider));
        Guard.ArgumentIsNotNull(linkFound, nameof(linkFound));

        try
        {
            return BuildInlines(Tokenize(html), linkCommandProvider, linkFound);
        }
        catch (FormatException e)
        {
            Tracer.TraceWarning($"Cannot parse {htmlArgumentName}: {e.Message}");
            return ImmutableArray<Inline>.Empty;
        }
    }

    private static ImmutableArray<Inline> BuildInlines(List<(TokenType Type, string Value)> tokens, Func<string, ICommand> linkCommandProvider, Action<string> linkFound)
    {
        var result = ImmutableArray.CreateBuilder<Inline>();
        var open = new Stack<(TokenType Close, Span Span)>();

        void Add(Inline inline)
        {
            if (open.Count == 0) result.Add(inline);
            else open.Peek().Span.Inlines.Add(inline);
        }

        void Open(TokenType close, Span span)
        {
            Add(span);
            open.Push((close, span));
        }

        for (var i = 0; i < tokens.Count; i++)
        {
            var (type, value) = tokens[i];
            switch (type)
            {
                case TokenType.Text:
                    Add(new Run(value));
                    break;
                case TokenType.Br:
                    Add(new LineBreak());
                    break;
                case TokenType.OpenB:
                    Open(TokenType.CloseB, new Bold());
                    break;
                case TokenType.OpenI:
                    Open(TokenType.CloseI, new Italic());
                    break;
                case TokenType.OpenU:
                    Open(TokenType.CloseU, new Underline());
                    break;
                case TokenType.OpenA:
                    var link = tokens[++i].Value;
                    linkFound(link);
                    Open(TokenType.CloseA, new Hyperlink { Command = linkCommandProvider(link) });
                    break;
                case TokenType.CloseA:
                case TokenType.CloseB:
                case TokenType.CloseI:
                case TokenType.CloseU:
                    if (open.Count == 0 || open.Peek().Close != type) throw new FormatException($"unexpected {type}");
                    open.Pop();
                    break;
                case TokenType.Eof:
                    if (open.Count != 0) throw new FormatException($"{open.Peek().Close} is missing");
                    break;
            }
        }

        return result.ToImmutable();
    }

    /// <summary>
    /// An a tag gives OpenA followed by the StringLiteral of its href; the list ends with Eof.
    /// </summary>
    private static List<(TokenType Type, string Value)> Tokenize(string html)
    {
        var tokens = new List<(TokenType, string)>();
        var text = new StringBuilder();
        var position = 0;

        void FlushText()
        {
            if (text.Length == 0) return;
            tokens.Add((TokenType.Text, WebUtility.HtmlDecode(text.ToString())));
            text.Clear();
        }

        while (position < html.Length)
        {
            var c = html[position];
            if (c != '<')
            {
                text.Append(c);
                position++;
                continue;
            }

            var end = html.IndexOf('>', position);
            if (end < 0) throw new FormatException($"unclosed tag at {position}");

            FlushText();
            ReadTag(html.Substring(position + 1, end - position - 1).Trim(), tokens);
            position = end + 1;
        }

        FlushText();
        tokens.Add((TokenType.Eof, null));
        return tokens;
    }

    private static void ReadTag(string tag, List<(TokenType, string)> tokens)
    {
        if (tag.StartsWith("/", StringComparison.Ordinal))
        {
            tokens.Add((tag.Substring(1).Trim().ToLowerInvariant() switch
            {
                "a" => TokenType.CloseA,
                "b" => TokenType.CloseB,
                "i" => TokenType.CloseI,
                "u" => TokenType.CloseU,
                _ => throw new FormatException($"unknown tag </{tag}>")
            }, null));
            return;
        }

        var selfClosed = tag.EndsWith("/", StringComparison.Ordinal);
        if (selfClosed) tag = tag.Substring(0, tag.Length - 1).TrimEnd();

        var nameLength = 0;
        while (nameLength < tag.Length && char.IsLetter(tag[nameLength])) nameLength++;
        var name = tag.Substring(0, nameLength).ToLowerInvariant();
        var attributes = tag.Substring(nameLength);

        if (name == "br")
        {
            tokens.Add((TokenType.Br, null));
            return;
        }

        if (selfClosed || (name != "a" && attributes.Trim().Length != 0)) throw new FormatException($"unexpected tag <{tag}>");

        switch (name)
        {
            case "b":
                tokens.Add((TokenType.OpenB, null));
                break;
            case "i":
                tokens.Add((TokenType.OpenI, null));
                break;
            case "u":
                tokens.Add((TokenType.OpenU, null));
                break;
            case "a":
                tokens.Add((TokenType.OpenA, null));
                tokens.Add((TokenType.StringLiteral, WebUtility.HtmlDecode(ReadHref(attributes) ?? throw new FormatException("a link without href"))));
                break;
            default:
                throw new FormatException($"unknown tag <{tag}>");
        }
    }

    /// <summary>
    /// The value of the href attribute, quoted with " or ', or null when there is none.
    /// </summary>
    private static string ReadHref(string attributes)
    {
        var index = attributes.IndexOf("href", StringComparison.OrdinalIgnoreCase);
        while (index >= 0)
        {
            var position = index + 4;
            while (position < attributes.Length && char.IsWhiteSpace(attributes[position])) position++;
            if (index > 0 && char.IsWhiteSpace(attributes[index - 1]) && position < attributes.Length && attributes[position] == '=')
            {
                position++;
                while (position < attributes.Length && char.IsWhiteSpace(attributes[position])) position++;
                if (position < attributes.Length && attributes[position] is '"' or '\'')
                {
                    var end = attributes.IndexOf(attributes[position], position + 1);
                    if (end < 0) throw new FormatException("unclosed href value");
                    return attributes.Substring(position + 1, end - position - 1);
                }
            }

            index = attributes.IndexOf("href", index + 4, StringComparison.OrdinalIgnoreCase);
        }

        return null;
    }
}
