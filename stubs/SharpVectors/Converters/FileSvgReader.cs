// Stand-in for SharpVectors' SVG reader: written from this project's callers; the real library is not served here. It renders through the served Svg package.
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using SharpVectors.Dom.Svg;
using SharpVectors.Renderers.Wpf;

namespace SharpVectors.Converters
{
    /// <summary>
    /// Reads an SVG file into its document object model and a WPF drawing of it. The drawing is
    /// the file rendered to a bitmap (by the Svg package) at its own size, placed in a rectangle
    /// of that size.
    /// </summary>
    public class FileSvgReader : IDisposable
    {
        private readonly WpfDrawingSettings _settings;

        /// <param name="settings">How the drawing is sized.</param>
        /// <param name="isEmbedded">Callers pass false; the reader keeps no files of its own either way.</param>
        public FileSvgReader(WpfDrawingSettings settings, bool isEmbedded)
        {
            _settings = settings ?? new WpfDrawingSettings();
        }

        /// <summary>
        /// The file read last and its drawing; every Read replaces it.
        /// </summary>
        public WpfDrawingDocument DrawingDocument { get; private set; }

        public DrawingGroup Read(Stream svgStream)
        {
            if (svgStream == null)
                throw new ArgumentNullException(nameof(svgStream));

            using (var xmlReader = XmlReader.Create(svgStream, CreateReaderSettings()))
            {
                return Read(xmlReader);
            }
        }

        public DrawingGroup Read(TextReader svgReader)
        {
            if (svgReader == null)
                throw new ArgumentNullException(nameof(svgReader));

            using (var xmlReader = XmlReader.Create(svgReader, CreateReaderSettings()))
            {
                return Read(xmlReader);
            }
        }

        public void Dispose()
        {
            DrawingDocument = null;
        }

        private DrawingGroup Read(XmlReader xmlReader)
        {
            var document = new SvgDocument();
            document.Load(xmlReader);

            var drawing = Render(document);
            DrawingDocument = new WpfDrawingDocument(document, drawing);
            return drawing;
        }

        private DrawingGroup Render(SvgDocument document)
        {
            var svg = global::Svg.SvgDocument.Open(document);
            var dimensions = svg.GetDimensions();
            double width = dimensions.Width;
            double height = dimensions.Height;
            if (_settings.EnsureViewboxSize && svg.ViewBox.Width > 0 && svg.ViewBox.Height > 0)
            {
                width = svg.ViewBox.Width;
                height = svg.ViewBox.Height;
            }

            var drawing = new DrawingGroup();
            if (width <= 0 || height <= 0)
                return drawing;

            var rasterWidth = (int)Math.Ceiling(width);
            var rasterHeight = (int)Math.Ceiling(height);
            using (var bitmap = svg.Draw(rasterWidth, rasterHeight))
            using (var png = new MemoryStream())
            {
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                png.Position = 0;

                var image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = png;
                image.EndInit();
                image.Freeze();

                drawing.Children.Add(new ImageDrawing(image, new Rect(0, 0, width, height)));
            }

            return drawing;
        }

        private static XmlReaderSettings CreateReaderSettings() => new XmlReaderSettings
        {
            DtdProcessing = DtdProcessing.Ignore,
            XmlResolver = null
        };
    }
}
