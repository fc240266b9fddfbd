/*
 * Draws one day of computer usage as a vertical 24-hour strip. Twelve two-hour labels and their
 * separator lines are built once in the constructor. Usage rectangles, a current-time line, a
 * today background and the summary texts are rebuilt by UpdateStatistics, which runs on Loaded and
 * whenever Day or DataSource changes, reading ranges from DataSource.GetUsageInfo(Day). Vertical
 * position is proportional to time of day: seconds since midnight are scaled by the canvas
 * ActualHeight divided by 86,400, so the drawn parts depend on layout having given the canvases a
 * height. Brushes come from the lazily created ParentalControl localizer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.TimeConverters;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Xaml;
using NorveVia.UI.Framework.Utils.Extensions;
using NorveVia.UI.Shell.Common.ResourceHost.DataTemplates;

namespace NorveVia.Kis.UI.ParentalControl.UserControls.ComputerUsageControls
{
    public partial class ComputerUsageDaily
    {
        public static readonly DependencyProperty HeaderVisibilityProperty =
            DependencyProperty.Register("HeaderVisibility", typeof(Visibility), typeof(ComputerUsageDaily), new PropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty HourVisibilityProperty =
            DependencyProperty.Register("HourVisibility", typeof(Visibility), typeof(ComputerUsageDaily), new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty HourWidthProperty =
            DependencyProperty.Register("HourWidth", typeof(double), typeof(ComputerUsageDaily), new PropertyMetadata(61.0));

        public static readonly DependencyProperty InnerBorderThicknessProperty =
            DependencyProperty.Register("InnerBorderThickness", typeof(Thickness), typeof(ComputerUsageDaily));

        public static readonly DependencyProperty OverallUsageProperty =
            DependencyProperty.Register("OverallUsage", typeof(string), typeof(ComputerUsageDaily));

        public static readonly DependencyProperty DateProperty =
            DependencyProperty.Register("Date", typeof(string), typeof(ComputerUsageDaily));

        /// <summary>
        /// Any change of Day goes through DayChanged to a full UpdateStatistics for the new date.
        /// </summary>
        public static readonly DependencyProperty DayProperty =
            DependencyProperty.Register("Day", typeof(DateTime), typeof(ComputerUsageDaily), new FrameworkPropertyMetadata(default(DateTime), DayChanged));

        /// <summary>
        /// Replacing the data source redraws the ranges and recomputes the total for the current
        /// Day.
        /// </summary>
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource", typeof(IDailyReportDataSource), typeof(ComputerUsageDaily), new FrameworkPropertyMetadata(null, DataSourceChanged));

        public ComputerUsageDaily()
        {
            InitializeComponent();

            // The hour labels and separators do not depend on Day or DataSource, so they are built
            // only here and never rebuilt.
            DrawHourTextBlocks();
            DrawHourSeparators();

            // Property callbacks that fire before the control has a height skip the
            // height-dependent drawing, and Loaded gives one more pass that fills it in.
            Loaded += (_, __) => UpdateStatistics();
        }

        public Visibility HeaderVisibility
        {
            get => (Visibility)GetValue(HeaderVisibilityProperty);
            set => SetValue(HeaderVisibilityProperty, value);
        }

        public Visibility HourVisibility
        {
            get => (Visibility)GetValue(HourVisibilityProperty);
            set => SetValue(HourVisibilityProperty, value);
        }

        public double HourWidth
        {
            get => (double)GetValue(HourWidthProperty);
            set => SetValue(HourWidthProperty, value);
        }

        public Thickness InnerBorderThickness
        {
            get => (Thickness)GetValue(InnerBorderThicknessProperty);
            set => SetValue(InnerBorderThicknessProperty, value);
        }

        public string OverallUsage
        {
            get => (string)GetValue(OverallUsageProperty);
            set => SetValue(OverallUsageProperty, value);
        }

        public string Date
        {
            get => (string)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }

        public DateTime Day
        {
            get => (DateTime)GetValue(DayProperty);
            set => SetValue(DayProperty, value);
        }

        public IDailyReportDataSource DataSource
        {
            get => (IDailyReportDataSource) GetValue(DataSourceProperty);
            set => SetValue(DataSourceProperty, value);
        }
        
        private static void DataSourceChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
        {
            (dependencyObject as ComputerUsageDaily)?.UpdateStatistics();
        }

        private static void DayChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
        {
            (dependencyObject as ComputerUsageDaily)?.UpdateStatistics();
        }
        
        private void DrawHourTextBlocks()
        {
            if (HourGrid == null) return;
            
            HourGrid.Children.Clear();
            HourGrid.RowDefinitions.Clear();

            // There is one row per two hours: row i shows TimeSpan.FromHours(i*2) in NumericShort
            // format, so the labels run 0, 2, 4 … 22.
            for (int i = 0; i < 12; i++)
            {
                HourGrid.RowDefinitions.Add(new RowDefinition());
                
                var textBlock = new TextBlock
                {
                    Text = _hourTimeSpanConverter.Convert(TimeSpan.FromHours(i*2)).ProvideConstantStringValue(),
                    Style = FindResource("HourTextBlockStyle") as Style
                };
                Grid.SetRow(textBlock, i);
                HourGrid.Children.Add(textBlock);
            }
        }

        private void DrawHourSeparators()
        {
            if (HourSeparatorsCanvas == null) return;
            
            HourSeparatorsCanvas.Children.Clear();
            HourSeparatorsCanvas.RowDefinitions.Clear();

            // Each two-hour row gets two 1-pixel lines, the main one pinned to its top edge and
            // the secondary one to its bottom edge, lining up with the twelve label rows of
            // HourGrid.
            for (int i = 0; i < 12; i++)
            {
                HourSeparatorsCanvas.RowDefinitions.Add(new RowDefinition());
                const double height = 1.0;
                const double startPoint = 0.0;
                var mainSeparator = GenerateRect(height, startPoint, "MainSeparatorBrush");
                var secondarySeparator = GenerateRect(height, startPoint, "SecondarySeparatorBrush");
                mainSeparator.VerticalAlignment = VerticalAlignment.Top;
                secondarySeparator.VerticalAlignment = VerticalAlignment.Bottom;
                Grid.SetRow(mainSeparator, i);
                Grid.SetRow(secondarySeparator, i);
                HourSeparatorsCanvas.Children.Add(mainSeparator);
                HourSeparatorsCanvas.Children.Add(secondarySeparator);
            }
        }

        private void DrawDailyUsageRange()
        {
            if (DataSource == null) return;
            // A Day still at default(DateTime) draws no ranges, although UpdateOverallUsage does
            // not make the same check.
            if (Day == default(DateTime)) return;
            
            if (DailyUsageRangesCanvas.ActualHeight < 0.0) return;
            
            // Old rectangles are removed first, so the canvas reflects only the current Day and
            // DataSource.
            DailyUsageRangesCanvas.Children.Clear();

            // The value is canvas height over 86,400, so multiplying seconds by it gives pixels.
            // With a 480-pixel canvas, a range starting at 06:00 (21,600 s) is placed 120 pixels
            // down, and a one-hour length (3,600 s) becomes 20 pixels tall.
            double secondsInOnePixel = DailyUsageRangesCanvas.ActualHeight / TimeSpan.FromDays(1).TotalSeconds;
            foreach (var usageRange in DataSource.GetUsageInfo(Day))
            {
                var height = usageRange.Start.TotalSeconds * secondsInOnePixel;
                var secondsLength = usageRange.Length.TotalSeconds * secondsInOnePixel;
                var rect = GenerateRect(secondsLength, height, "UsageBrush");
                DailyUsageRangesCanvas.Children.Add(rect);
            }
        }

        private void DrawCurrentTimeLine()
        {
            if (CurrentTimeLineCanvas == null) return;
            // Before layout, ActualHeight is below one pixel and no line is drawn.
            if (CurrentTimeLineCanvas.ActualHeight < 1.0) return;

            // Clearing before the today check removes a line left from an earlier Day once the
            // control shows another date.
            CurrentTimeLineCanvas.Children.Clear();
            
            if (Day.Date != DateTime.Today) 
                return;

            double secondsInOnePixel = CurrentTimeLineCanvas.ActualHeight / TimeSpan.FromDays(1).TotalSeconds;
            const double height = 1.0;
            // At 12:00 on a 480-pixel canvas, 43,200 s gives an offset of 240 pixels.
            double startPount = DateTime.Now.TimeOfDay.TotalSeconds * secondsInOnePixel;
            
            var rect = GenerateRect(height, startPount, "CurrentTimeBrush");

            CurrentTimeLineCanvas.Children.Add(rect);
        }

        private void DrawBackground()
        {
            if (MainBorder == null) return;
            
            // Only the current date gets the localized TodayBackgroundBrush; every other Day
            // resets to transparent, so switching away from today removes the highlight.
            if (Day.Date == DateTime.Today)
                MainBorder.Background = _localizer.Value.GetResource("TodayBackgroundBrush") as Brush;
            else
                MainBorder.Background = Brushes.Transparent;
        }

        /// <summary>
        /// The texts are set before drawing. Each step has its own guards, so with no DataSource
        /// only the date, background and current-time line are refreshed.
        /// </summary>
        private void UpdateStatistics()
        {
            UpdateOverallUsage();
            UpdateDate();

            DrawBackground();
            DrawDailyUsageRange();
            DrawCurrentTimeLine();
        }

        private void UpdateDate()
        {
            // This is filled even without a DataSource. The pattern gets the full weekday name in
            // the product locale as DayOfWeek and the two-digit day of month as DayIndex.
            Date = LocalizedResourcesProvider.GetResourceStringWithParam("ComputerUsageReportDayPattern", "ParentalControl",
                                                        new Dictionary<string, object>
                                                        {
                                                            { "DayOfWeek", Day.ToProductLocaleFormat("dddd") },
                                                            { "DayIndex", Day.ToFormat("dd") },
                                                        }, false);
        }

        private void UpdateOverallUsage()
        {
            if (DataSource == null) return;
            
            // The lengths are summed starting from a zero TimeSpan, so a day with no ranges shows
            // zero. GetUsageInfo is called here and again in DrawDailyUsageRange on each update.
            var overallTime = DataSource.GetUsageInfo(Day).Aggregate(new TimeSpan(), (overall, usage) => overall + usage.Length);
            OverallUsage = _overAllTimeSpanConverter.Convert(overallTime).ProvideConstantStringValue();
        }
        
        /// <summary>
        /// Height and offset are rounded to whole pixels, and the offset becomes the top margin of
        /// a Top-aligned rectangle. Math.Round rounds halves to even, so on a 480-pixel canvas a
        /// one-minute range (0.33 px) gets height 0 and does not show.
        /// </summary>
        private Rectangle GenerateRect(double rectHeight, double startPoint, string resourceString)
        {
            var height = Math.Round(rectHeight);
            var startPointRounded = Math.Round(startPoint);
            return new Rectangle
            {
                Height = height,
                SnapsToDevicePixels = true,
                VerticalAlignment = VerticalAlignment.Top,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Fill = _localizer.Value.GetResource(resourceString) as Brush,
                Margin = new Thickness(0, startPointRounded, 0, 0)
            };
        }

        /// <summary>
        /// The localizer is created on first brush lookup, which is the first GenerateRect call or
        /// the today background.
        /// </summary>
        private readonly Lazy<IXamlLocalizer> _localizer = new Lazy<IXamlLocalizer>(() => LocalizationManager.GetLocalizer<IXamlLocalizer>("ParentalControl"));
        /// <summary>
        /// This converter formats the day total in long literal form. The hour labels use the
        /// separate NumericShort converter below.
        /// </summary>
        private readonly TimeSpanConverter _overAllTimeSpanConverter = new TimeSpanConverter
        {
            Format = TimeSpanConverterFormat.LongLiteral
        };
        private readonly TimeSpanConverter _hourTimeSpanConverter = new TimeSpanConverter
        {
            Format = TimeSpanConverterFormat.NumericShort
        };
    }
}
