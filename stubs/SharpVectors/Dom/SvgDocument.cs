// Stand-in for SharpVectors' SVG document object model: written from this project's callers; the real library is not served here.
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace SharpVectors.Dom.Svg
{
    /// <summary>
    /// An SVG element: an XML element of an <see cref="SvgDocument"/>.
    /// </summary>
    public class SvgElement : XmlElement
    {
        protected internal SvgElement(string prefix, string localName, string namespaceUri, SvgDocument document)
            : base(prefix, localName, namespaceUri, document)
        {
        }
    }

    /// <summary>
    /// A loaded SVG file: its XML with every element as an <see cref="SvgElement"/>.
    /// </summary>
    public class SvgDocument : XmlDocument
    {
        public SvgDocument()
        {
            XmlResolver = null;
        }

        /// <summary>
        /// Every element of the document, in document order, under a key unique in the document:
        /// its id where it has one not taken yet, or else a key made from its position.
        /// </summary>
        public IDictionary<string, SvgElement> ElementUniqueMap
        {
            get
            {
                var map = new Dictionary<string, SvgElement>();
                var position = 0;
                foreach (var node in SelectNodes("//*"))
                {
                    if (!(node is SvgElement element))
                        continue;

                    position++;
                    var id = element.GetAttribute("id");
                    if (string.IsNullOrEmpty(id) || map.ContainsKey(id))
                        id = "#" + position.ToString(CultureInfo.InvariantCulture);
                    map[id] = element;
                }

                return map;
            }
        }

        public override XmlElement CreateElement(string prefix, string localName, string namespaceURI)
        {
            return new SvgElement(prefix, localName, namespaceURI, this);
        }
    }
}
