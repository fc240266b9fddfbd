/*
 * Holds the styles, header text and offsets that YAxisDrawer reads while drawing, as WPF
 * dependency properties so they can be set or bound like other WPF properties. All are registered
 * without metadata, so unset styles and the header are null and unset offsets are 0. Three label
 * styles cover the signal bands, with the NotGood style also serving Unusable values.
 */
using System.Windows;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.YAxis
{
    public sealed class YAxisDrawerSettings : DependencyObject
    {
        /// <summary>
        /// Label style for values SignalStrengthDecider rates VeryGood.
        /// </summary>
        public static readonly DependencyProperty YAxisVeryGoodSignalLabelStyleProperty = DependencyProperty.Register(nameof(YAxisVeryGoodSignalLabelStyle), typeof(Style), typeof(YAxisDrawerSettings));

        public static readonly DependencyProperty YAxisOkaySignalLabelStyleProperty = DependencyProperty.Register(nameof(YAxisOkaySignalLabelStyle), typeof(Style), typeof(YAxisDrawerSettings));

        /// <summary>
        /// Shared by the NotGood and Unusable bands.
        /// </summary>
        public static readonly DependencyProperty YAxisNotGoodSignalLabelStyleProperty = DependencyProperty.Register(nameof(YAxisNotGoodSignalLabelStyle), typeof(Style), typeof(YAxisDrawerSettings));

        /// <summary>
        /// Style of the header text drawn at the middle of the signal range.
        /// </summary>
        public static readonly DependencyProperty AxisHeaderLabelStyleProperty = DependencyProperty.Register(nameof(AxisHeaderLabelStyle), typeof(Style), typeof(YAxisDrawerSettings));

        public static readonly DependencyProperty AxisHeaderProperty = DependencyProperty.Register(nameof(AxisHeader), typeof(string), typeof(YAxisDrawerSettings));

        /// <summary>
        /// How far left of the lowest frequency the grid lines start and the value labels are
        /// anchored.
        /// </summary>
        public static readonly DependencyProperty YAxisOffsetProperty = DependencyProperty.Register(nameof(YAxisOffset), typeof(double), typeof(YAxisDrawerSettings));

        /// <summary>
        /// How far left of the lowest frequency the header is anchored; the header is
        /// bottom-centred on that point.
        /// </summary>
        public static readonly DependencyProperty YAxisHeaderOffsetProperty = DependencyProperty.Register(nameof(YAxisHeaderOffset), typeof(double), typeof(YAxisDrawerSettings));

        /// <summary>
        /// Applied to each horizontal grid line.
        /// </summary>
        public static readonly DependencyProperty SignalStrengthStyleProperty = DependencyProperty.Register(nameof(SignalStrengthStyle), typeof(Style), typeof(YAxisDrawerSettings));

        public Style YAxisVeryGoodSignalLabelStyle
        {
            get => (Style)GetValue(YAxisVeryGoodSignalLabelStyleProperty);
            set => SetValue(YAxisVeryGoodSignalLabelStyleProperty, value);
        }

        public Style YAxisOkaySignalLabelStyle
        {
            get => (Style)GetValue(YAxisOkaySignalLabelStyleProperty);
            set => SetValue(YAxisOkaySignalLabelStyleProperty, value);
        }

        public Style YAxisNotGoodSignalLabelStyle
        {
            get => (Style)GetValue(YAxisNotGoodSignalLabelStyleProperty);
            set => SetValue(YAxisNotGoodSignalLabelStyleProperty, value);
        }

        public Style AxisHeaderLabelStyle
        {
            get => (Style)GetValue(AxisHeaderLabelStyleProperty);
            set => SetValue(AxisHeaderLabelStyleProperty, value);
        }

        public string AxisHeader
        {
            get => (string)GetValue(AxisHeaderProperty);
            set => SetValue(AxisHeaderProperty, value);
        }

        public double YAxisOffset
        {
            get => (double)GetValue(YAxisOffsetProperty);
            set => SetValue(YAxisOffsetProperty, value);
        }

        public double YAxisHeaderOffset
        {
            get => (double)GetValue(YAxisHeaderOffsetProperty);
            set => SetValue(YAxisHeaderOffsetProperty, value);
        }

        public Style SignalStrengthStyle
        {
            get => (Style)GetValue(SignalStrengthStyleProperty);
            set => SetValue(SignalStrengthStyleProperty, value);
        }
    }
}
