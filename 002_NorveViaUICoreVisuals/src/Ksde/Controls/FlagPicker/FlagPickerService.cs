using System;
using System.IO;
using System.Linq;
using System.Windows.Media;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Visuals.Extensions;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using SharpVectors.Converters;
using SharpVectors.Renderers.Wpf;
using SharpVectors.Dom.Svg;
using System.Collections.Generic;
using System.Windows.Threading;

namespace NorveVia.UI.Core.Visuals.Ksde.Controls.FlagPicker
{
    /// <summary>
    ///     Servise for control <see cref="FlagPicker" />.
    ///     It parses the svg so that the flags do not need to be drawn every time.
    /// </summary>
    public sealed class FlagPickerService
    {
        /// <summary>
        ///     Event about the end of the svg file parsing.
        /// </summary>
        public event EventHandler OnLoaded = (sender, args) => { };

        private readonly ComponentTracer _tracer;

        private const string _flagsFileName = "sprite_flag_big.svg";

        private const int FlagWidth = 32;

        private const int FlagHeight = 20;

        private readonly List<DrawingImage> _flagsList = new List<DrawingImage>();

        private readonly List<string> _flagsXmlList = new List<string>();

        /// <summary> Constructor. </summary>
        public FlagPickerService()
        {
            _tracer = ComponentTracer.Get(this);

            // Parsing runs on the UI thread because the DrawingImage objects it builds are WPF
            // objects. OnLoaded is raised after it finishes; before that both lists are empty and
            // the getters return null.
            Executers.InUiAsync(ParseFlags).ContinueOnUi(() => OnLoaded(this, System.EventArgs.Empty));
        }

        /// <summary>
        ///     Get the total length of the svg file. For testing purposes.
        /// </summary>
        public long ImageLength { get; private set; }

        /// <summary>
        ///     Get the flag by the specified offset. Like svg <c> viewbox={0 current_offset 32 20} </c>.
        /// </summary>
        /// <param name="offset"> Flag picker specific offset. </param>
        /// <returns> Flag image. </returns>
        public DrawingImage GetCertainFlag(int offset) => _flagsList.ElementAtOrDefault(offset);

        /// <summary>
        ///     Get the flag svg by the specified offset.
        /// </summary>
        /// <param name="offset"> Flag picker specific offset. </param>
        /// <returns> <c> svg </c> view of flag. </returns>
        public string GetFlagXml(int offset) => _flagsXmlList.ElementAtOrDefault(offset);

        private void ParseFlags()
        {
            var settings = new WpfDrawingSettings();

            using (var svgStream = LocalizedResourcesProvider.GetImageStream(_flagsFileName, "common"))
            {
                // A missing resource leaves both lists empty; OnLoaded is still raised.
                if (svgStream == null)
                {
                    _tracer.TraceError($"{nameof(this.ParseFlags)} failed. {_flagsFileName} not found.");
                    return;
                }

                using (var reader = new FileSvgReader(settings, false))
                {
                    reader.Read(svgStream);
                    ImageLength = svgStream.Length;

                    // Every "g" element becomes one flag, so list index is the flag offset used by
                    // the getters.
                    var children =
                        reader.DrawingDocument.Document.ElementUniqueMap.Values.Where(x => x.Name.Equals("g")).ToList();

                    children.ForEach(child =>
                    {
                        _flagsXmlList.Add(child.OuterXml);
                        // Each flag sits one FlagHeight lower in the sprite, so the group is
                        // shifted up by index * 20 (index 3 gives translate(0,-60)) to land in the
                        // 32x20 viewBox. The raw markup is stored before this attribute is set.
                        child.SetAttribute("transform", $"translate(0,{-children.IndexOf(child) * FlagHeight})");
                        var flag =
                            $"<svg width=\"{FlagWidth}\" height=\"{FlagHeight}\" viewBox=\"0 0 {FlagWidth} {FlagHeight}\" xmlns=\"{child.NamespaceURI}\">" +
                            child.OuterXml +
                            "</svg>";
                        var textReader = new StringReader(flag);
                        // The same reader is reused, so its DrawingDocument is replaced on every
                        // read and must be taken right after.
                        reader.Read(textReader);
                        var flagImage = new DrawingImage { Drawing = reader.DrawingDocument.Drawing };

                        _flagsList.Add(flagImage);
                    });
                }
            }
        }
    }
}
