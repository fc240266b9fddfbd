// Stand-in for SharpVectors' drawing document (the SVG read last and its drawing): written from this project's callers; the real library is not served here.
using System.Windows.Media;
using SharpVectors.Dom.Svg;

namespace SharpVectors.Renderers.Wpf
{
    public class WpfDrawingDocument
    {
        public WpfDrawingDocument(SvgDocument document, DrawingGroup drawing)
        {
            Document = document;
            Drawing = drawing;
        }

        public SvgDocument Document { get; private set; }

        public DrawingGroup Drawing { get; private set; }
    }
}
