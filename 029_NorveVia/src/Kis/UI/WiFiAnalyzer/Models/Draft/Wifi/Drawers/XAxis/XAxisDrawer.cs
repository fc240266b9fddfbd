/*
 * Draws the horizontal channel axis of the chart: a baseline at the configured minimum signal
 * strength spanning the frequency line, a short tick below each channel that has a peg on
 * FrequencyLine, a row of channel numbers under the ticks, and an axis header under that row.
 * Positions are built in access-point coordinates (frequency, signal strength) and converted to
 * draft coordinates with ToDraft. Labels that would crowd each other are thinned by the nested
 * LabelLocator, which keeps the selected access point's channel label and drops neighbours that
 * clash with it. The header is placed after the labels are measured, so that order inside Draw
 * must stay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Primitives;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.Base;
using NorveVia.UI.Framework.Extensions.Doubles;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.XAxis
{
    public sealed class XAxisDrawer : BaseDataDrawer<XAxisDrawerData>
    {
        /// <summary>
        /// Read on every draw through the properties below, so changes to the settings object show
        /// up on the next Draw.
        /// </summary>
        private readonly XAxisDrawerSettings _settings;

        private int MinSignalStrength => _settings.MinSignalStrength;

        private double ChannelTextOffset => _settings.ChannelTextOffset; // вертикальное смещение, на котором будут отображены подписи к каналам

        public XAxisDrawer(CoordSpace coordSpace, IPresenter presenter, XAxisDrawerDataProvider data, XAxisDrawerSettings settings, Guid parentDrawerId)
            : base(coordSpace, presenter, data, parentDrawerId)
        {
            _settings = Guard.EnsureArgumentIsNotNull(settings);
        }

        public override void Draw()
        {
            DrawChannelAxis();

            // Channels is enumerated here and again in GetChannelLabels.
            foreach (uint channel in Data.Channels)
            {
                DrawChannelMark(channel);
            }

            DrawLabels();
        }

        private void DrawLabels()
        {
            double maxLabelHeight = 0;

            IEnumerable<Text> labels = GetChannelLabels();

            foreach (Text label in labels)
            {
                // The height of the tallest label is tracked so the header can be pushed below all
                // of them.
                maxLabelHeight = Math.Max(maxLabelHeight, Visualizer.Bounds.GetTextBound(label).Height);
                Elements.Add(Visualizer.DrawText(label));
            }

            DrawAxisHeader(maxLabelHeight);
        }

        private void DrawAxisHeader(double maxLabelHeight)
        {
            // Header top is the axis plus ChannelTextOffset plus the tallest label height: with
            // offset 10 and a tallest label of 14 the header starts 24 units below the axis. When
            // no label was measured the height stays 0 and only the offset is used.
            double textOffsetWithClearance = DoubleExtensions.NearlyEqual(maxLabelHeight, 0, double.Epsilon) ? _settings.ChannelTextOffset : _settings.ChannelTextOffset + maxLabelHeight;
            // Horizontally the header is centred on the midpoint between the minimum and maximum
            // frequency.
            DraftCoord position = ToDraft(new AccessPointCoord((FrequencyLine.MinFrequencyMHz + FrequencyLine.MaxFrequencyMHz) / 2, MinSignalStrength)).MoveDown(textOffsetWithClearance);
            Text text = new Text(position, _settings.ChannelAxisHeader, _settings.AxisLabelStyle, TextAlignment.CenterTop);
            Elements.Add(Visualizer.DrawText(text));
        }

        private IEnumerable<Text> GetChannelLabels()
        {
            // All labels share one y, the axis point at the lowest frequency moved down by
            // ChannelTextOffset; only their x differs.
            DraftCoord vectorOfLabels = ToDraft(new AccessPointCoord(FrequencyLine.MinFrequencyMHz, MinSignalStrength)).MoveDown(_settings.ChannelTextOffset);
            double yVectorOfLabels = vectorOfLabels.Y;

            Text? selectedAccessPointLabel = null;
            // IsStub == false holds only for a non-null access point that is not a stub; a null
            // access point yields null, which is not equal to false.
            if (Data.SelectedAccessPoint?.IsStub == false)
            {
                uint? selectedChannelPeg = FrequencyLine.Pegs[Data.SelectedAccessPoint.Channel];
                // The selected label is only made when its channel has a peg inside the drawn
                // frequency range; otherwise no label is given priority.
                if (selectedChannelPeg.HasValue && selectedChannelPeg >= FrequencyLine.MinFrequencyMHz && selectedChannelPeg <= FrequencyLine.MaxFrequencyMHz)
                {
                    selectedAccessPointLabel = new Text(new DraftCoord(ToDraftFrequency(selectedChannelPeg.Value), yVectorOfLabels), Data.SelectedAccessPoint.Channel, _settings.SelectedChannelLabelStyle, TextAlignment.CenterTop);
                }
            }

            List<Text> labels = new List<Text>();
            // The selected access point's channel is left out of the regular labels; when no
            // access point is selected, Equals(null) is false and no channel is skipped.
            foreach (uint channel in Data.Channels.Where(ch => !ch.Equals(Data.SelectedAccessPoint?.Channel)))
            {
                uint? channelPeg = FrequencyLine.Pegs[channel];
                // Channels without a peg get no label, just as DrawChannelMark gives them no tick.
                if (channelPeg == null)
                    continue;

                labels.Add(new Text(new DraftCoord(ToDraftFrequency(channelPeg.Value), yVectorOfLabels), channel, _settings.AxisLabelStyle, TextAlignment.CenterTop));
            }

            // LabelLocator uses this same offset as the minimum horizontal gap between labels.
            LabelLocator labelLocator = new LabelLocator(Visualizer, ChannelTextOffset, labels, selectedAccessPointLabel);
            return labelLocator.Labels;
        }

        private void DrawChannelAxis()
        {
            // The baseline starts YAxisOffset to the left of the lowest frequency and ends exactly
            // at the highest.
            DraftCoord startPoint = ToDraft(new AccessPointCoord(FrequencyLine.MinFrequencyMHz, MinSignalStrength)).MoveLeft(_settings.YAxisOffset);
            DraftCoord endPoint = ToDraft(new AccessPointCoord(FrequencyLine.MaxFrequencyMHz, MinSignalStrength));
            Elements.Add(Visualizer.DrawLine(new Line(startPoint, endPoint, _settings.XAxisStyle)));
        }

        private void DrawChannelMark(uint channel)
        {
            uint? peg = FrequencyLine.Pegs[channel];
            if (!peg.HasValue)
            {
                return;
            }

            DraftCoord start = ToDraft(new AccessPointCoord(peg.Value, MinSignalStrength));
            // The tick runs from FrequencyMarkLength below the axis up to the axis point.
            DraftCoord end = start.MoveDown(_settings.FrequencyMarkLength);
            Elements.Add(Visualizer.DrawLine(new Line(end, start, _settings.XAxisStyle)));
        }

        /// <summary>
        /// Chooses which channel labels are drawn: it keeps labels in input order as long as their
        /// horizontal span does not come within the gap of an already kept label, then forces in
        /// the selected label and removes every kept label that comes within the gap of it.
        /// </summary>
        private sealed class LabelLocator
        {
            /// <summary>
            /// Horizontal span of a kept label in draft x units; only x is compared, since all
            /// labels share one row.
            /// </summary>
            private struct Bound
            {
                public double Start { get; }
                public double Finish { get; }
                public Text Label { get; }

                public Bound(Text label, double start, double finish)
                {
                    Label = label;
                    Start = start;
                    Finish = finish;
                }

                /// <summary>
                /// Widens the span by the same amount on both sides, giving the gap used in the
                /// overlap tests.
                /// </summary>
                public Bound Expand(double value) => new Bound(Label, Start - value, Finish + value);
                /// <summary>
                /// Spans that only touch count as intersecting, since both comparisons allow near
                /// equality. With gap 5, a kept label at 100..120 becomes 95..125, and a new label
                /// at 122..140 intersects it (122 &lt;= 125 and 140 &gt;= 95), so the new one is
                /// dropped.
                /// </summary>
                public bool Intersect(DraftRect bound) => bound.LeftPoint.X.LesserOrNearlyEqual(Finish) && bound.RightPoint.X.LargerOrNearlyEqual(Start);
            }

            private readonly List<Bound> _bounds = new List<Bound>();
            private readonly IEnumerable<Text> _labels;
            private readonly Text? _selectedAccessPointLabel;
            private readonly IVisualizer _visualizer;
            private readonly double _channelTextLabelOffset;

            public LabelLocator(IVisualizer visualizer, double channelTextLabelOffset, IEnumerable<Text> optionalLabels, Text? selectedAccessPointLabel)
            {
                _visualizer = Guard.EnsureArgumentIsNotNull(visualizer);
                _labels = Guard.EnsureArgumentIsNotNull(optionalLabels);
                _channelTextLabelOffset = channelTextLabelOffset;
                _selectedAccessPointLabel = selectedAccessPointLabel;
                Init();
            }

            /// <summary>
            /// Projected lazily from _bounds; the selected label, when present, comes after the
            /// kept regular labels.
            /// </summary>
            public IEnumerable<Text> Labels { get => _bounds.Select(b => b.Label); }

            private void Init()
            {
                foreach (Text label in _labels)
                {
                    DraftRect bound = _visualizer.Bounds.GetTextBound(label);
                    // Greedy: the earlier label in the input wins a clash, so the order of
                    // Data.Channels decides which labels survive.
                    bool isIntersect = _bounds.Any(b => b.Expand(_channelTextLabelOffset).Intersect(bound));
                    if (!isIntersect)
                    {
                        _bounds.Add(new Bound(label, bound.LeftPoint.X, bound.RightPoint.X));
                    }
                }

                if (_selectedAccessPointLabel != null)
                {
                    DraftRect bound = _visualizer.Bounds.GetTextBound(_selectedAccessPointLabel);
                    // Clashing labels are collected before the selected label is added, so this
                    // check runs only against the kept regular labels.
                    List<Bound> intersectedLabelBounds = _bounds.Where(b => b.Expand(_channelTextLabelOffset).Intersect(bound)).ToList();
                    _bounds.Add(new Bound(_selectedAccessPointLabel, bound.LeftPoint.X, bound.RightPoint.X));
                    _bounds.RemoveAll(i => intersectedLabelBounds.Contains(i));
                }
            }
        }
    }
}
