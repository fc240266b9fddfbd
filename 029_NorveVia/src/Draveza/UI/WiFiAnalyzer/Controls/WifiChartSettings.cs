/*
 * Holds the chart's configuration as dependency properties so that it can be declared and bound in
 * XAML. It covers one settings object per drawer kind (both axes, the mouse cursor, the access
 * points and the signal-strength hint), the signal-strength bounds and drawing interval, and the
 * offsets. None of the properties has a change callback; WifiChart hands the whole object to
 * WifiDrawer when the chart loads, and the drawers read the values from it.
 */
namespace NorveVia.Kis.UI.WiFiAnalyzer.Controls
{
    using System.Windows;
    using NorveVia.Kis.UI.WiFiAnalyzer.Models;
    using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft;
    using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.AccessPoint;
    using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.HowToUseSignalStreight;
    using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.MouseCursor;
    using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.XAxis;
    using NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft.Wifi.Drawers.YAxis;

    /// <summary>
    /// Derives from DependencyObject rather than being a plain class so that each value can be the
    /// target of a binding.
    /// </summary>
    public sealed class WifiChartSettings : DependencyObject
    {
        /// <summary>
        /// Each drawer setting defaults to null, so any setting left unset in the XAML reaches the
        /// drawer as null.
        /// </summary>
        public static readonly DependencyProperty XAxisDrawerSettingsProperty =
            DependencyProperty.Register(nameof(XAxisDrawerSettings), typeof(XAxisDrawerSettings), typeof(WifiChartSettings), new PropertyMetadata(null));
        public XAxisDrawerSettings XAxisDrawerSettings { get => (XAxisDrawerSettings)GetValue(XAxisDrawerSettingsProperty); set => SetValue(XAxisDrawerSettingsProperty, value); }

        public static readonly DependencyProperty YAxisDrawerSettingsProperty =
            DependencyProperty.Register(nameof(YAxisDrawerSettings), typeof(YAxisDrawerSettings), typeof(WifiChartSettings), new PropertyMetadata(null));
        public YAxisDrawerSettings YAxisDrawerSettings { get => (YAxisDrawerSettings)GetValue(YAxisDrawerSettingsProperty); set => SetValue(YAxisDrawerSettingsProperty, value); }

        public static readonly DependencyProperty MouseCursorDrawerSettingsProperty =
            DependencyProperty.Register(nameof(MouseCursorDrawerSettings), typeof(MouseCursorDrawerSettings), typeof(WifiChartSettings), new PropertyMetadata(null));
        public MouseCursorDrawerSettings MouseCursorDrawerSettings { get => (MouseCursorDrawerSettings)GetValue(MouseCursorDrawerSettingsProperty); set => SetValue(MouseCursorDrawerSettingsProperty, value); }

        public static readonly DependencyProperty AccessPointDrawerSettingsProperty =
            DependencyProperty.Register(nameof(AccessPointDrawerSettings), typeof(AccessPointDrawerSettings), typeof(WifiChartSettings), new PropertyMetadata(null));
        public AccessPointDrawerSettings AccessPointDrawerSettings { get => (AccessPointDrawerSettings)GetValue(AccessPointDrawerSettingsProperty); set => SetValue(AccessPointDrawerSettingsProperty, value); }

        public static readonly DependencyProperty HowToUseSignalStreightDrawerSettingsProperty =
            DependencyProperty.Register(nameof(HowToUseSignalStreightDrawerSettings), typeof(HowToUseSignalStreightDrawerSettings), typeof(WifiChartSettings), new PropertyMetadata(null));
        public HowToUseSignalStreightDrawerSettings HowToUseSignalStreightDrawerSettings { get => (HowToUseSignalStreightDrawerSettings)GetValue(HowToUseSignalStreightDrawerSettingsProperty); set => SetValue(HowToUseSignalStreightDrawerSettingsProperty, value); }

        /// <summary>
        /// Min and max both default to 0, so unless both are set the signal-strength range is
        /// empty; nothing here relates the two values, and they are stored exactly as given.
        /// </summary>
        public static readonly DependencyProperty MinSignalStrengthProperty =
            DependencyProperty.Register(nameof(MinSignalStrength), typeof(int), typeof(WifiChartSettings), new PropertyMetadata(0));
        public int MinSignalStrength { get => (int)GetValue(MinSignalStrengthProperty); set => SetValue(MinSignalStrengthProperty, value); }

        public static readonly DependencyProperty MaxSignalStrengthProperty =
            DependencyProperty.Register(nameof(MaxSignalStrength), typeof(int), typeof(WifiChartSettings), new PropertyMetadata(0));
        public int MaxSignalStrength { get => (int)GetValue(MaxSignalStrengthProperty); set => SetValue(MaxSignalStrengthProperty, value); }

        /// <summary>
        /// Also defaults to 0 and accepts any int, with no validation in this class.
        /// </summary>
        public static readonly DependencyProperty SignalStrengthDrawingIntervalProperty =
            DependencyProperty.Register(nameof(SignalStrengthDrawingInterval), typeof(int), typeof(WifiChartSettings), new PropertyMetadata(0));
        public int SignalStrengthDrawingInterval { get => (int)GetValue(SignalStrengthDrawingIntervalProperty); set => SetValue(SignalStrengthDrawingIntervalProperty, value); }

        /// <summary>
        /// Defaults to null, like the drawer settings.
        /// </summary>
        public static readonly DependencyProperty OffsetsProperty =
            DependencyProperty.Register(nameof(Offsets), typeof(Offsets), typeof(WifiChartSettings), new PropertyMetadata(null));
        public Offsets Offsets { get => (Offsets)GetValue(OffsetsProperty); set => SetValue(OffsetsProperty, value); }   
    }
}
