/*
 * Holds the look and layout values XAxisDrawer reads while drawing, as WPF dependency properties
 * so they can be set or bound like other WPF properties. None is registered with metadata, so
 * unset styles and the header text are null and unset numbers are 0. FrequencyMarkLength is an
 * ordinary init-only property and takes part in no binding.
 */
using System.Windows;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.XAxis
{
    public sealed class XAxisDrawerSettings : DependencyObject
    {
        /// <summary>
        /// Used for the regular channel numbers and also for the axis header below them.
        /// </summary>
        public static readonly DependencyProperty AxisLabelStyleProperty = DependencyProperty.Register(nameof(AxisLabelStyle), typeof(Style), typeof(XAxisDrawerSettings));

        public static readonly DependencyProperty SelectedChannelLabelStyleProperty = DependencyProperty.Register(nameof(SelectedChannelLabelStyle), typeof(Style), typeof(XAxisDrawerSettings));

        public static readonly DependencyProperty ChannelAxisHeaderProperty = DependencyProperty.Register(nameof(ChannelAxisHeader), typeof(string), typeof(XAxisDrawerSettings));

        /// <summary>
        /// Signal strength at which the axis line, the ticks and the label row are anchored
        /// vertically.
        /// </summary>
        public static readonly DependencyProperty MinSignalStrengthProperty = DependencyProperty.Register(nameof(MinSignalStrength), typeof(int), typeof(XAxisDrawerSettings));

        /// <summary>
        /// Distance the axis line extends to the left of the lowest frequency.
        /// </summary>
        public static readonly DependencyProperty YAxisOffsetProperty = DependencyProperty.Register(nameof(YAxisOffset), typeof(double), typeof(XAxisDrawerSettings));

        /// <summary>
        /// Used both as the vertical drop from the axis to the labels and as the horizontal gap
        /// kept between neighbouring labels.
        /// </summary>
        public static readonly DependencyProperty ChannelTextOffsetProperty = DependencyProperty.Register(nameof(ChannelTextOffset), typeof(double), typeof(XAxisDrawerSettings));

        /// <summary>
        /// Applied to the axis line and to every channel tick.
        /// </summary>
        public static readonly DependencyProperty XAxisStyleProperty = DependencyProperty.Register(nameof(XAxisStyle), typeof(Style), typeof(XAxisDrawerSettings));

        public Style AxisLabelStyle
        {
            get => (Style)GetValue(AxisLabelStyleProperty);
            set => SetValue(AxisLabelStyleProperty, value);
        }

        public Style SelectedChannelLabelStyle
        {
            get => (Style)GetValue(SelectedChannelLabelStyleProperty);
            set => SetValue(SelectedChannelLabelStyleProperty, value);
        }

        public string ChannelAxisHeader
        {
            get => (string)GetValue(ChannelAxisHeaderProperty);
            set => SetValue(ChannelAxisHeaderProperty, value);
        }

        public int MinSignalStrength
        {
            get => (int)GetValue(MinSignalStrengthProperty);
            set => SetValue(MinSignalStrengthProperty, value);
        }

        public double YAxisOffset
        {
            get => (double)GetValue(YAxisOffsetProperty);
            set => SetValue(YAxisOffsetProperty, value);
        }

        public double ChannelTextOffset
        {
            get => (double)GetValue(ChannelTextOffsetProperty);
            set => SetValue(ChannelTextOffsetProperty, value);
        }

        public Style XAxisStyle
        {
            get => (Style)GetValue(XAxisStyleProperty);
            set => SetValue(XAxisStyleProperty, value);
        }

        /// <summary>
        /// Length of each tick, drawn downward from the axis.
        /// </summary>
        public int FrequencyMarkLength { get; init; }
    }
}
