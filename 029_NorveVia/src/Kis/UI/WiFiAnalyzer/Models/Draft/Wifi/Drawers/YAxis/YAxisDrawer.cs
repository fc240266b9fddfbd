/*
 * Draws the vertical signal-strength scale: a horizontal grid line with a numeric label at every
 * interval step above the minimum up to the maximum, then a header halfway up. Each label's style
 * comes from the signal band its value falls in, as decided by SignalStrengthDecider. Points are
 * built as (frequency, signal strength) and converted with ToDraft, with lines, labels and header
 * pushed left of the lowest frequency by the settings' offsets.
 */
using System;
using System.Windows;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Primitives;
using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.Base;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.YAxis
{
    public sealed class YAxisDrawer : BaseDataDrawer<YAxisDrawerData>
    {
        private readonly YAxisDrawerSettings _settings;

        public YAxisDrawer(CoordSpace coordSpace, IPresenter presenter, YAxisDrawerDataProvider data, YAxisDrawerSettings settings, Guid parentDrawerId)
            : base(coordSpace, presenter, data, parentDrawerId)
        {
            _settings = Guard.EnsureArgumentIsNotNull(settings);
        }

        public override void Draw()
        {
            // The minimum itself gets no line or label. With minimum -100, maximum -20 and
            // interval 10 the steps are -90, -80, ... -20, eight in all. The interval must be
            // positive, or the counter never passes the maximum.
            for (int signalStrength = Data.MinSignalStrength + Data.SignalStrengthDrawingInterval; signalStrength <= Data.MaxSignalStrength; signalStrength += Data.SignalStrengthDrawingInterval)
            {
                DrawSignalStrengthLabel(signalStrength);
                DrawSignalStrengthLine(signalStrength);
            }

            DrawSignalStrengthAxisHeader();
        }

        private void DrawSignalStrengthLabel(int signalStrength)
        {
            // The label sits below its line by a third of the interval, using integer division:
            // interval 10 gives 3, so the -80 label is placed at -83.
            DraftCoord coord = ToDraft(new AccessPointCoord(FrequencyLine.MinFrequencyMHz, signalStrength - Data.SignalStrengthDrawingInterval / 3)).MoveLeft(_settings.YAxisOffset);
            Elements.Add(Visualizer.DrawText(new Text(coord, signalStrength.ToString("N0"), GetAxisLabelStyle(signalStrength), TextAlignment.LeftCenter)));
        }

        private Style GetAxisLabelStyle(int signalStrength)
        {
            SignalStrength signalStrengthEnum = SignalStrengthDecider.GetSignalStrength(signalStrength);
            // NotGood and Unusable share one style; any other band value throws.
            return signalStrengthEnum switch
            {
                SignalStrength.VeryGood => _settings.YAxisVeryGoodSignalLabelStyle,
                SignalStrength.Okay => _settings.YAxisOkaySignalLabelStyle,
                SignalStrength.NotGood or SignalStrength.Unusable => _settings.YAxisNotGoodSignalLabelStyle,
                _ => throw new UnexpectedValueException(signalStrengthEnum)
            };
        }

        private void DrawSignalStrengthLine(int signalStrength)
        {
            DraftCoord startCoord = ToDraft(new AccessPointCoord(FrequencyLine.MinFrequencyMHz, signalStrength)).MoveLeft(_settings.YAxisOffset);
            DraftCoord endCoord = ToDraft(new AccessPointCoord(FrequencyLine.MaxFrequencyMHz, signalStrength));
            Elements.Add(Visualizer.DrawLine(new Line(startCoord, endCoord, _settings.SignalStrengthStyle)));
        }

        private void DrawSignalStrengthAxisHeader()
        {
            // Midpoint by integer division, so -100 and -20 give -60.
            DraftCoord coord = ToDraft(new AccessPointCoord(FrequencyLine.MinFrequencyMHz, (Data.MaxSignalStrength + Data.MinSignalStrength) / 2)).MoveLeft(_settings.YAxisHeaderOffset);
            Elements.Add(Visualizer.DrawText(new Text(coord, _settings.AxisHeader, _settings.AxisHeaderLabelStyle, TextAlignment.CenterBottom)));
        }
    }
}
