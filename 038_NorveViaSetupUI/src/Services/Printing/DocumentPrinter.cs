/*
 * Prints plain text through the WPF print dialog. Blank text is skipped with a warning, cancelling
 * the dialog simply returns, and any exception during printing is traced instead of rethrown. The
 * text is split into lines, with one Paragraph per line. These are placed in a DocumentTemplate
 * flow document sized to the printer's printable area, and its paginator is sent to the printer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using NorveVia.Setup.UI.Extensions;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Setup.UI.Services.Printing
{
    internal class DocumentPrinter : IDocumentPrinter
    {
        private readonly ComponentTracer _tracer = ComponentTracer.Get(NorveVia.UI.Core.Log.CoreTraceComponents.UI);

        public void Print(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                _tracer.TraceWarning("The text to be printed is empty and will be skipped.");
                return;
            }

            try
            {
                PrintInternal(text);
            }
            catch (Exception e)
            {
                _tracer.TraceError($"Can't print document:\n{e}");
            }
        }

        private void PrintInternal(string text)
        {
            var dialog = new PrintDialog();
            // ShowDialog returns a nullable bool; only an explicit false ends printing here, and
            // nothing is logged in that case.
            if (dialog.ShowDialog() == false)
                return;

            // Math.Min keeps Substring in range: a 50-character text logs its first 20 characters,
            // while an 8-character text logs all 8.
            _tracer.TraceInformation("Printing document: " + text.Substring(0, Math.Min(20, text.Length)) + "...");

            var paginator = MakeDocumentPaginator(dialog.PrintableAreaWidth, dialog.PrintableAreaHeight, text);
            // The second argument is the job description shown in the print queue.
            dialog.PrintDocument(paginator, "ImportantDocument");
        }

        private DocumentPaginator MakeDocumentPaginator(double printableAreaWidth, double printableAreaHeight, string text)
        {
            var template = new DocumentTemplate
            {
                PageWidth = printableAreaWidth,
                PageHeight = printableAreaHeight
            };
            // Width left after the column gap and horizontal padding, e.g. page 800, gap 10,
            // padding 20 and 20 give 750, so content runs as a single column across the page.
            template.ColumnWidth = template.PageWidth - template.ColumnGap - template.PagePadding.Left - template.PagePadding.Right;

            template.ContentSection.Blocks.AddRange(SplitToParagraphs(text));

            return ((IDocumentPaginatorSource)template).DocumentPaginator;
        }

        private IEnumerable<Paragraph> SplitToParagraphs(string text) => SplitByBreaks(text)
            .Select(line => new Paragraph(new Run(line)));

        /// <summary>
        /// ReadLine splits on \r\n, \n or \r, and every line, including empty ones, becomes a
        /// paragraph; lines are produced lazily while the blocks are added.
        /// </summary>
        private IEnumerable<string> SplitByBreaks(string s)
        {
            using (var reader = new StringReader(s))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                    yield return line;
            }
        }
    }
}
