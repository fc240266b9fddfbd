/*
 * A report-grid text block whose shadowing Text property re-renders on every change. The change
 * callback finds the owning ReportGrid and caches it, then checks whether the grid's
 * HighlightPattern occurs in the text. If it does, the text is split into runs and the first
 * occurrence is painted with HighlightPatternBrush; otherwise the plain text is written to the
 * base Text.
 */
using System.Windows;
using System.Windows.Documents;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Utils;

namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid
{
    public class TextBlock : System.Windows.Controls.TextBlock
    {
        /// <summary>
        /// The owner is cached after the first successful lookup. While it is still null, each
        /// change searches the visual tree again, so text set before the block is inside a grid is
        /// shown plain.
        /// </summary>
        private ReportGrid _owner;

        private void SetBaseTextBlockText(string text)
        {
            base.Text = text;
        }

        public new static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text),
            typeof(string),
            typeof(TextBlock),
            new FrameworkPropertyMetadata(
                "",
                FrameworkPropertyMetadataOptions.AffectsRender,
                new PropertyChangedCallback(UpdateHighlighting)));
        
        public new string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
        
        
        private static void UpdateHighlighting(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ApplyHighlight((TextBlock)d);
        }

        private static void ApplyHighlight(TextBlock tb)
        {
            var owner = tb._owner ?? (tb._owner = tb.FindParentOfType<ReportGrid>());
            var pattern = owner?.HighlightPattern;
            var text = tb.Text ?? "";

            if (string.IsNullOrWhiteSpace(pattern))
            {
                tb.SetBaseTextBlockText(text);
                return;
            }

            var index = text.IndexOf(pattern, owner.IsHighlightPatternCaseSensitive
                ? System.StringComparison.Ordinal
                : System.StringComparison.OrdinalIgnoreCase);

            if (index < 0)
            {
                tb.SetBaseTextBlockText(text);
                return;
            }

            // Runs left over from an earlier match are cleared before the new runs are added.
            tb.Inlines.Clear();

            // For example, "Invoice 17" with pattern "VOICE" and case-insensitive matching gives
            // "In", a highlighted "voice" and " 17"; any later occurrences stay unhighlighted.
            if (index > 0)
                tb.Inlines.Add(new Run(text.Substring(0, index)));

            tb.Inlines.Add(new Run(text.Substring(index, pattern.Length))
            {
                Background = owner.HighlightPatternBrush
            });

            index += pattern.Length;

            if (index < text.Length)
                tb.Inlines.Add(new Run(text.Substring(index)));
        }
    }
}
