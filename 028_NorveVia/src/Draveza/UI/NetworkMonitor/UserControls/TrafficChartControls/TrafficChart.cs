/*
 * Draws the value scale of a traffic diagram: a WPF control whose template supplies two grids, one
 * for labels along the vertical axis and one for horizontal guide lines. Assigning a new
 * TrafficData collection finds the largest incoming or outgoing byte count, pads it by ten percent
 * and stores it in MaxTrafficValue. That change then rebuilds the labels and lines. Rebuilding
 * needs the template parts found in OnApplyTemplate and real heights from layout, so it is skipped
 * until the control is loaded, and the Loaded handler runs it once at that point.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Core.Visuals.Converters.NumberConverters;
using System.Windows.Shapes;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.Kis.UI.NetworkMonitor.ViewModel;

namespace NorveVia.Kis.UI.NetworkMonitor.UserControls.TrafficChartControls
{
    /// <summary>
    /// Use this element to show network traffic statistical diagram
    /// </summary>
    public class TrafficChart : Control
    {
        #region Properties

        public static readonly DependencyProperty SupportLineStyleProperty =
            DependencyProperty.Register("SupportLineStyle", typeof(Style), typeof(TrafficChart));

        /// <summary>
        /// Style for horizontal support line that control data columns
        /// </summary>
        public Style SupportLineStyle
        {
            get
            {
                return (Style)GetValue(SupportLineStyleProperty);
            }
            set
            {
                SetValue(SupportLineStyleProperty, value);
            }
        }

        public static readonly DependencyProperty VerticalLegendStyleProperty =
            DependencyProperty.Register("VerticalLegendStyle", typeof(Style), typeof(TrafficChart));

        public Style VerticalLegendStyle
        {
            get
            {
                return (Style)GetValue(VerticalLegendStyleProperty);
            }

            set
            {
                SetValue(VerticalLegendStyleProperty, value);
            }
        }

        public static readonly DependencyProperty HorizontalLegendStyleProperty =
            DependencyProperty.Register("HorizontalLegendStyle", typeof(Style), typeof(TrafficChart));

        public Style HorizontalLegendStyle
        {
            get
            {
                return (Style)GetValue(HorizontalLegendStyleProperty);
            }
            set
            {
                SetValue(HorizontalLegendStyleProperty, value);
            }
        }

        /// <summary>
        /// The change callback runs only when a different collection instance is assigned; adding
        /// or editing items in the current collection does not recompute the maximum.
        /// </summary>
        public static readonly DependencyProperty TrafficDataProperty =
            DependencyProperty.Register(
            "TrafficData",
            typeof(ObservableCollection<TrafficData>),
            typeof(TrafficChart),
            new PropertyMetadata(OnTrafficDataChanged));

        public ObservableCollection<TrafficData> TrafficData
        {
            get
            {
                return (ObservableCollection<TrafficData>)GetValue(TrafficDataProperty);
            }
            set
            {
                SetValue(TrafficDataProperty, value);
            }
        }

        /// <summary>
        /// Handles replacement of the TrafficData collection by recomputing MaxTrafficValue, which
        /// in turn triggers a label rebuild.
        /// </summary>
        private static void OnTrafficDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TrafficChart trafficChart = d as TrafficChart;
            if (trafficChart != null)
            {
                trafficChart.SetMaxTrafficValue();
            }
        }

        /// <summary>
        /// Top of the vertical scale in bytes, set by SetMaxTrafficValue or directly. WPF fires the
        /// callback only when the value actually differs, so assigning the same value again
        /// rebuilds nothing.
        /// </summary>
        public static readonly DependencyProperty MaxTrafficValueProperty =
            DependencyProperty.Register(
            "MaxTrafficValue",
            typeof(ulong),
            typeof(TrafficChart),
            new PropertyMetadata(OnMaxTrafficValueChanged));

        public ulong MaxTrafficValue
        {
            get
            {
                return (ulong)GetValue(MaxTrafficValueProperty);
            }
            set
            {
                SetValue(MaxTrafficValueProperty, value);
            }
        }

        private static void OnMaxTrafficValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TrafficChart trafficChart = d as TrafficChart;
            if (trafficChart != null)
            {
                trafficChart.SetVerticalLabels();
            }
        }

        public static readonly DependencyProperty SelectedTrafficDataProperty =
            DependencyProperty.Register(
            "SelectedTrafficData",
            typeof(TrafficData),
            typeof(TrafficChart));

        /// <summary>
        /// For which period data showed
        /// </summary>
        public TrafficData SelectedTrafficData
        {
            get { return (TrafficData)GetValue(SelectedTrafficDataProperty); }
            set { SetValue(SelectedTrafficDataProperty, value); }
        }

        #endregion
        #region Fields

        /// <summary>
        /// Points the default style key at this type so the theme style for TrafficChart is
        /// applied, and with it the template holding the PART_ grids.
        /// </summary>
        static TrafficChart()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(TrafficChart),
                new FrameworkPropertyMetadata(typeof(TrafficChart)));
        }

        /// <summary>
        /// Template parts filled by OnApplyTemplate; each stays null if the template has no Grid
        /// under the expected name.
        /// </summary>
        private Grid _verticalLegendContainer;
        private Grid _supportLineContainer;

        /// <summary>
        /// Number of scale steps above zero; SetVerticalLabels makes one more label and line than
        /// this, for the zero baseline.
        /// </summary>
        private const int VerticalLegendCount = 3;

        private readonly NumberToBytesStringConverter _bytesConverter = new NumberToBytesStringConverter { NoFraction = true };

        #endregion

        #region Constructors

        public TrafficChart()
        {
            // Label positions use ActualHeight, which only has a value after layout, so the first
            // rebuild waits for Loaded; earlier MaxTrafficValue changes are dropped by the
            // IsLoaded check.
            Loaded += (sender, args) => SetVerticalLabels();
        }

        #endregion
        #region Override methods

        /// <summary>
        /// Looks up both containers by name; this must have run before SetVerticalLabels touches
        /// them.
        /// </summary>
        public override void OnApplyTemplate()
        {
            _verticalLegendContainer = GetTemplateChild("PART_VerticalLegendContainer") as Grid;
            _supportLineContainer = GetTemplateChild("PART_SupportLineContainer") as Grid;
        }

        #endregion Override methods

        #region Public methods

        public static ulong OptimizeMaxTrafficValue(ulong realTrafficValue)
        {
            // Adds ten percent headroom above the tallest column: 1000 gives 1100. The product is
            // a double and the cast drops the fraction, so 15 gives 16.
            return (ulong)(realTrafficValue * 1.1);
        }

        #endregion Public methods

        #region Private methods

        private void SetMaxTrafficValue()
        {
            // Null or empty data leaves the previous MaxTrafficValue in place.
            if (TrafficData == null || TrafficData.None()) return;

            // Each entry contributes the larger of its two counts: entries (500 in, 800 out) and
            // (1200 in, 300 out) give 800 and 1200, so the maximum is 1200 and the scale top
            // becomes 1320.
            ulong maxTrafficValue = TrafficData.Select(trafficValue => Math.Max(trafficValue.IncomingBytes, trafficValue.OutcomingBytes)).Max();
            MaxTrafficValue = OptimizeMaxTrafficValue(maxTrafficValue);
        }

        private void SetVerticalLabels()
        {
            if (!IsLoaded) return;

            // The scale is rebuilt from scratch on every call; clearing both grids first keeps
            // repeated calls from stacking duplicate labels and lines.
            _verticalLegendContainer.Children.Clear();
            _supportLineContainer.Children.Clear();

            // Runs for i = 0 through VerticalLegendCount inclusive, giving four labels and four
            // lines at 0, 1/3, 2/3 and the full height.
            for (uint i = 0; i <= VerticalLegendCount; i++)
            {
                // Y labels
                var horizontalMargin = (_verticalLegendContainer.ActualHeight * i) / VerticalLegendCount - (7);
                // Label i sits i thirds of the way up, less 7 pixels: with ActualHeight 150, i = 1
                // gives 43 and i = 3 gives 143. Its text is MaxTrafficValue * i / 3 in integer
                // division, so a top of 1320 yields 440, 880 and 1320; the zero label is left
                // empty.
                var verticalLabel = (i != 0) ? _bytesConverter.Convert(MaxTrafficValue * i / VerticalLegendCount) : string.Empty;

                // With bottom alignment, the bottom margin lifts the label by the offset, and the
                // matching negative top margin keeps the total vertical margin at zero.
                var textBlock = new TextBlock
                {
                    Style = VerticalLegendStyle,
                    VerticalAlignment = VerticalAlignment.Bottom,
                    Margin = new Thickness(0, -horizontalMargin, 5, horizontalMargin),
                    Text = verticalLabel
                };

                // Support lines
                var supportLineMargin = (_supportLineContainer.ActualHeight * i) / VerticalLegendCount - 1;

                // Guide lines follow the same scheme against the support-line grid's own height,
                // shifted by 1 pixel instead of 7.
                var supportLine = new Rectangle()
                {
                    Style = SupportLineStyle,
                    Margin = new Thickness(0, -supportLineMargin, 0, supportLineMargin),
                    VerticalAlignment = VerticalAlignment.Bottom
                };

                _verticalLegendContainer.Children.Add(textBlock);
                _supportLineContainer.Children.Add(supportLine);
            }

        }

        #endregion
    }
}
