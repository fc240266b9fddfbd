/*
 * Lays out a month calendar: a row of weekday headers and a six-by-seven grid of day cells, each
 * cell a MonthDayInfo shown through the MonthDayTemplate resource. Draw clears both grids and
 * rebuilds them from scratch; it runs on Loaded and on every change of MonthFirstDay or
 * DataSource. MonthFirstDay is coerced to the first of its month. The grid starts at the first day
 * of the week containing that date, per the display culture, so leading and trailing cells belong
 * to neighbouring months. Usage comes from DataSource.GetDailyUsage, one call per cell.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.Kis.UI.ParentalControl.UserControls.ComputerUsageControls
{
    public partial class ComputerUsageMonthly
    {
        public ComputerUsageMonthly()
        {
            InitializeComponent();

            Loaded += (o, e) => Draw();
        }

        /// <summary>
        /// Both properties share PropertyChanged, so either change triggers a full Draw.
        /// </summary>
        public static readonly DependencyProperty MonthFirstDayProperty =
            DependencyProperty.Register("MonthFirstDay", typeof(DateTime), typeof(ComputerUsageMonthly),
                                        new FrameworkPropertyMetadata(new DateTime(2000, 10, 1), PropertyChanged, CoerseMonthFirstDay));

        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource", typeof(IMonthlyReportDataSource), typeof(ComputerUsageMonthly),
                                        new FrameworkPropertyMetadata(PropertyChanged));

        public DateTime MonthFirstDay
        {
            get => (DateTime)GetValue(MonthFirstDayProperty);
            set => SetValue(MonthFirstDayProperty, value);
        }

        public IMonthlyReportDataSource DataSource
        {
            get => (IMonthlyReportDataSource) GetValue(DataSourceProperty);
            set => SetValue(DataSourceProperty, value);
        }

        private static void PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var monthlyUsageUserControl = (ComputerUsageMonthly) d;
            monthlyUsageUserControl.Draw();
        }

        /// <summary>
        /// The day and time of day are dropped, so 17 March at 15:00 becomes 1 March at midnight of
        /// the same year, and any date in a month selects that month.
        /// </summary>
        private static object CoerseMonthFirstDay(DependencyObject d, object baseValue)
        {
            var monthFirstDay = (DateTime)baseValue;
            
            return new DateTime(monthFirstDay.Year, monthFirstDay.Month, 1);
        }

        private void Draw()
        {
            // Draw runs repeatedly. Without clearing first, each run would append another set of
            // columns, rows and children.
            Clear();

            CreateRowsAndColumns();
            AddDaysInfo();
        }

        private void Clear()
        {
            DayNamesGrid.ColumnDefinitions.Clear();
            DayNamesGrid.RowDefinitions.Clear();
            MonthGrid.ColumnDefinitions.Clear();
            MonthGrid.RowDefinitions.Clear();

            DayNamesGrid.Children.Clear();
            MonthGrid.Children.Clear();
        }
        
        private void CreateRowsAndColumns()
        {
            // The header needs only weekday names, so any week serves. Column i shows the name of
            // the day that lies i days after this week's culture-defined first day.
            var mondayOfCurrentWeek = DateTime.Now.DateOfFirstDayOfWeek(_cultureInfo);
            
            // DayNames holds seven distinct names, so IndexOf yields 0 through 6 in order, and
            // each index adds one column to both grids.
            var indexesOfDayNames = _dayNames.Select(dayName => _dayNames.IndexOf(dayName));
            foreach (var dayIndex in indexesOfDayNames)
            {
                DayNamesGrid.ColumnDefinitions.Add(new ColumnDefinition());
                MonthGrid.ColumnDefinitions.Add(new ColumnDefinition());

                var dayNameContentControl = new ContentControl
                {
                    Focusable = false,
                    Content = mondayOfCurrentWeek.AddDays(dayIndex).ToProductLocaleFormat("dddd"),
                    ContentTemplate = (DataTemplate)FindResource("WeekDayTemplate")
                };

                Grid.SetColumn(dayNameContentControl, dayIndex); // пользуемся тем, что порядок дней тот же самый
                DayNamesGrid.Children.Add(dayNameContentControl);
            }

            // Six rows of seven cells hold 42 days. That is enough for a 31-day month whose first
            // falls in the last column, since 6 leading days plus 31 makes 37.
            for (int i = 0; i < RowCount; i++)
            {
                MonthGrid.RowDefinitions.Add(new RowDefinition());
            }
        }

        private void AddDaysInfo()
        {
            // This is the first cell of the grid, which can lie in the previous month.
            var day = MonthFirstDay.DateOfFirstDayOfWeek(_cultureInfo);
            
            for (int row = 0; row < RowCount; row++)
            {
                for (int column = 0; column < _dayNames.Count(); column++)
                {
                    // With no DataSource, every cell shows zero usage.
                    var dailyUsage = DataSource != null ? DataSource.GetDailyUsage(day) : new TimeSpan(0);
                    // UsagePercent is the share of a 24-hour day, so 6 hours gives 21,600 / 86,400
                    // × 100 = 25. IsCurrentMonth compares only the month number with
                    // MonthFirstDay.
                    var monthDayInfo = new MonthDayInfo
                    {
                        Day = day.Day,
                        IsCurrentMonth = MonthFirstDay.Month == day.Month,
                        UsageTime = dailyUsage,
                        UsagePercent = dailyUsage.TotalSeconds / TimeSpan.FromDays(1).TotalSeconds * 100,
                        IsToday = day == DateTime.Today,
                        IsFuture = day > DateTime.Today
                    };
                    var dayContentControl = new ContentControl
                    {
                        Focusable = false,
                        Content = monthDayInfo,
                        ContentTemplate = (DataTemplate)FindResource("MonthDayTemplate")
                    };

                    Grid.SetRow(dayContentControl, row);
                    Grid.SetColumn(dayContentControl, column); // пользуемся тем, что порядок дней тот же самый
                    MonthGrid.Children.Add(dayContentControl);

                    // The date advances by exactly one day per cell, row by row, across all 42
                    // cells.
                    day = day.AddDays(1);
                }
            }
        }

        private const int RowCount = 6;
        private readonly CultureInfo _cultureInfo = LocalizationManager.DisplayCulture.CultureInfo;
        /// <summary>
        /// The weekday names come from the display culture captured when the control is
        /// constructed. Their count also sets the column count in AddDaysInfo.
        /// </summary>
        private readonly System.Collections.Generic.List<string> _dayNames = LocalizationManager.DisplayCulture.CultureInfo.DateTimeFormat.DayNames.ToList();
    }
}
