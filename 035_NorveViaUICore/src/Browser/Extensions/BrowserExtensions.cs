/*
 * Extension helpers for WinForms browser content. ExtractLauncherPath takes the executable part of
 * a command line. GetQuery turns the form fields of an HtmlDocument into a URL query string. For
 * each element it calls GetInputValue, which drops disabled or style-hidden elements and reads the
 * value through GetHtmlInputValue, which in turn uses GetOptionValue for select options.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Browser.Extensions
{
    public static class BrowserExtensions
    {
        public static string ExtractLauncherPath(this string cmdlineWithArgs)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(cmdlineWithArgs);

            // A quoted path is split into tokens, so for "\"C:\\Program Files\\app.exe\" -x" the
            // path is tokens[1], C:\Program Files\app.exe, with its spaces kept.
            var tokens = cmdlineWithArgs.Split('"');
            switch (tokens.Length)
            {
                case 0:
                    return cmdlineWithArgs;

                case 1:
                    // With no quotes the text runs up to the first space, so "app.exe -x" gives
                    // "app.exe".
                    return cmdlineWithArgs.Split(' ')[0];

                default:
                    return cmdlineWithArgs.TrimStart().StartsWith("\"") ? tokens[1] : cmdlineWithArgs.Split(' ')[0];
            }
        }

        public static string GetHtmlInputValue(this HtmlElement element)
        {
            Guard.ArgumentIsNotNull(element);

            switch (element.TagName.ToLowerInvariant())
            {
                case "input":
                    switch (element.GetAttribute("type"))
                    {
                        case "checkbox":
                        case "radio":
                            var isActive = false;
                            // The checked attribute must parse as a boolean ("True" or "true"). If
                            // it doesn't parse, the box is treated as unchecked and yields null.
                            bool.TryParse(element.GetAttribute("checked"), out isActive);
                            return isActive ? element.GetAttribute("value") : null;
                    }
                    return element.GetAttribute("value");

                case "select":
                    if (element.GetAttribute("type") == "select-one")
                    {
                        int selectedOptionIndex;
                        int.TryParse(
                            element.GetAttribute("selectedIndex"),
                            NumberStyles.Integer,
                            NumberFormatInfo.InvariantInfo,
                            out selectedOptionIndex);

                        // A selectedIndex of -1 means no option is chosen, so there is no value.
                        if (selectedOptionIndex < 0)
                        {
                            return null;
                        }
                        return element.Children[selectedOptionIndex].GetOptionValue();
                    }

                    var things = new List<string>();
                    foreach (HtmlElement option in element.Children)
                    {
                        bool check;
                        bool.TryParse(option.GetAttribute("selected"), out check);
                        if (check)
                        {
                            things.Add(option.GetOptionValue());
                        }
                    }
                    // The values of a multi-select join with commas, as "a,b". GetInputValue later
                    // escapes the whole string to "a%2Cb".
                    return string.Join(",", things);

                case "button":
                case "textarea":
                    return element.GetAttribute("value");
            }
            return null;
        }

        public static string GetQuery(this HtmlDocument document)
        {
            // A null document gives an empty query, not an exception.
            if (document == null) return string.Empty;

            var targets = document.All
                .OfType<HtmlElement>()
                .Select(GetInputValue)
                .Where(s => !string.IsNullOrEmpty(s))
                .ToArray();

            var query = string.Join("&", targets);
            return query;
        }

        static string GetInputValue(HtmlElement element)
        {
            // Any style text containing "none" counts as hidden, as in "display: none".
            if (element.Enabled == false || element.Style.ShouldSkipElementByStyle()) return string.Empty;

            var name = !string.IsNullOrEmpty(element.Name) ? element.Name : element.Id;
            if (string.IsNullOrEmpty(name)) return string.Empty;

            var value = element.GetHtmlInputValue();
            if (string.IsNullOrEmpty(value)) return string.Empty;

            // The value is escaped but the name is not, so name "q" with value "a b" gives
            // "q=a%20b".
            return name + "=" + Uri.EscapeDataString(value);
        }

        static bool ShouldSkipElementByStyle(this string style)
        {
            return style != null && style.Contains("none");
        }

        static string GetOptionValue(this HtmlElement option)
        {
            var value = option.GetAttribute("value");
            // An option with no value attribute falls back to its text.
            return string.IsNullOrEmpty(value) ? option.GetAttribute("text") : value;
        }
    }
}
