using System.Collections.Generic;
using System.Text;
using System.Windows.Controls;
using System.Windows.Documents;

namespace NorveVia.UI.Framework.UiKit.Extensions
{
    /// <summary>
    /// Text shown by a text block.
    /// </summary>
    public static class TextBlockExtensions
    {
        /// <summary>
        /// The text block's text, or, when it has none, the text of its inlines; line breaks count as new lines
        /// only with <paramref name="includeLineBreaks"/>.
        /// </summary>
        public static string GetTextOrInlineContent(this TextBlock textBlock, bool includeLineBreaks)
        {
            if (textBlock == null)
            {
                throw new ArgumentNullException(nameof(textBlock));
            }

            if (!string.IsNullOrEmpty(textBlock.Text))
            {
                return textBlock.Text;
            }

            var text = new StringBuilder();
            AppendInlines(text, textBlock.Inlines, includeLineBreaks);
            return text.ToString();
        }

        /// <summary>
        /// The plain text of the content between two positions of one text container.
        /// </summary>
        public static string GetTextBetweenTextPointers(TextPointer start, TextPointer end)
            => new TextRange(start, end).Text;

        private static void AppendInlines(StringBuilder text, IEnumerable<Inline> inlines, bool includeLineBreaks)
        {
            foreach (var inline in inlines)
            {
                switch (inline)
                {
                    case Run run:
                        text.Append(run.Text);
                        break;
                    case LineBreak when includeLineBreaks:
                        text.AppendLine();
                        break;
                    case Span span:
                        AppendInlines(text, span.Inlines, includeLineBreaks);
                        break;
                    case InlineUIContainer { Child: TextBlock child }:
                        text.Append(child.GetTextOrInlineContent(includeLineBreaks));
                        break;
                }
            }
        }
    }
}
