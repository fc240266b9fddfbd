/*
 * Builds a printable flow document with one paragraph per input string, sized to a given page, and
 * exposes its paginator for printing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;

namespace NorveVia.UI.Platform.Views.Eula.Print
{
    /// <summary>
    /// Interaction logic for AgreementPrinterTemlate.xaml
    /// </summary>
    public partial class AgreementPrinterTemlate : FlowDocument
    {
        public AgreementPrinterTemlate(double pageWidth, double pageHeight, IEnumerable<string> paragpthStrings)
        {
            InitializeComponent();

            this.PageWidth = pageWidth;
            this.PageHeight = pageHeight;
            // Column width is the page width minus the gap and both side paddings: 800 wide, a 10
            // gap and 40 padding per side gives 710.
            this.ColumnWidth = this.PageWidth - this.ColumnGap - this.PagePadding.Left - this.PagePadding.Right;

            this.ContentSection.Blocks.AddRange(paragpthStrings.Select(line => new Paragraph(new Run(line))));
        }

        public DocumentPaginator DocumentPaginator => ((IDocumentPaginatorSource)this).DocumentPaginator;
    }
}
