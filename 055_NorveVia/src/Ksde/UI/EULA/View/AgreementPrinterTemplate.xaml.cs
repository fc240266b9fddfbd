/*
 * Builds a printable flow document sized by the caller, with one paragraph per input string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using NorveVia.UI.Eka.View.Print;

namespace NorveVia.Ksde.UI.EULA.View
{
    public partial class AgreementPrinterTemplate : FlowDocument
    {
        public AgreementPrinterTemplate(double pageWidth, double pageHeight, IEnumerable<string> paragpthStrings)
        {
            InitializeComponent();

            PageWidth = pageWidth;
            PageHeight = pageHeight;
            // The single column fills the page less gap and side padding, e.g. 800 − 20 − 10 − 10
            // = 760.
            ColumnWidth = PageWidth - ColumnGap - PagePadding.Left - PagePadding.Right;

            ContentSection.Blocks.AddRange(paragpthStrings.Select(line => new Paragraph(new Run(line))));
        }

        /// <summary>
        /// Exposes the explicitly implemented paginator for printing.
        /// </summary>
        public new DocumentPaginator DocumentPaginator => ((IDocumentPaginatorSource)this).DocumentPaginator;
    }
}
