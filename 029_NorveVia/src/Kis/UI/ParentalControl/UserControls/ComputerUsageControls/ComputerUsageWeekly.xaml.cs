/*
 * Hosts a week of ComputerUsageDaily controls placed in WeekGrid and keeps them in step with its
 * own DataSource and FirstDayOfWeek. The same data source is handed to every daily child, and the
 * children receive consecutive dates in their order within WeekGrid.Children. Each assignment
 * triggers the child's own redraw through its property callbacks. DailyUsageRange is the unit the
 * daily data source returns: a start offset within a day plus a length, both checked against 24
 * hours.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.Kis.UI.ParentalControl.UserControls.ComputerUsageControls
{
    public partial class ComputerUsageWeekly
    {
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource", typeof(IDailyReportDataSource), typeof(ComputerUsageWeekly), new FrameworkPropertyMetadata(null, DataSourceChanged));
        
        /// <summary>
        /// The default is computed once, when the property is registered, from the date at that
        /// moment. Later instances share that value rather than re-reading today.
        /// </summary>
        public static readonly DependencyProperty FirstDayOfWeekProperty =
            DependencyProperty.Register("FirstDayOfWeek", typeof(DateTime), typeof(ComputerUsageWeekly),
                                        new FrameworkPropertyMetadata(DateTime.Today.DateOfFirstDayOfWeek(LocalizationManager.DisplayCulture.CultureInfo), FirstDayOfWeekChanged));

        public ComputerUsageWeekly()
        {
            InitializeComponent();
            
            // Callbacks fire only on change, so default values never reach the children that way.
            // Loaded pushes both the days and the data source once WeekGrid exists.
            Loaded += (_, __) =>
            {
                UpdateDay();
                UpdateDataSource();
            };
        }

        public IDailyReportDataSource DataSource
        {
            get => (IDailyReportDataSource) GetValue(DataSourceProperty);
            set => SetValue(DataSourceProperty, value);
        }
        
        public DateTime FirstDayOfWeek
        {
            get => (DateTime)GetValue(FirstDayOfWeekProperty);
            set => SetValue(FirstDayOfWeekProperty, value);
        }

        private static void FirstDayOfWeekChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
        {
            (dependencyObject as ComputerUsageWeekly)?.UpdateDay();
        }
        
        private static void DataSourceChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
        {
            (dependencyObject as ComputerUsageWeekly)?.UpdateDataSource();
        }

        private void UpdateDataSource()
        {
            if (WeekGrid == null) return;
            
            // Every ComputerUsageDaily child receives the same DataSource instance.
            foreach (var daily in WeekGrid.Children.OfType<ComputerUsageDaily>())
            {
                daily.DataSource = DataSource;
            }
        }
        
        private void UpdateDay()
        {
            if (WeekGrid == null) return;
            
            var index = 0;
            // Children that are not ComputerUsageDaily are skipped and do not consume an index.
            // With FirstDayOfWeek on a Monday, the first daily child gets Monday and the seventh
            // gets Sunday.
            foreach (var daily in WeekGrid.Children.OfType<ComputerUsageDaily>())
            {
                daily.Day = FirstDayOfWeek.AddDays(index++);
            }
        }
    }
    
    public class DailyUsageRange
    {
        public DailyUsageRange(TimeSpan start, TimeSpan length)
        {
            // These checks bound the start, the length and their sum to one day. For example,
            // start 23:00 with length 2 hours passes the first two but fails the third, since the
            // sum is 25 hours.
            Guard.Argument(start <= TimeSpan.FromHours(24), null, $"{nameof(start)} <= TimeSpan.FromHours(24)");
            Guard.Argument(length <= TimeSpan.FromHours(24), null, $"{nameof(length)} <= TimeSpan.FromHours(24)");
            Guard.Argument(start + length <= TimeSpan.FromHours(24), null, $"{nameof(start)} + {nameof(length)} <= TimeSpan.FromHours(24)");
            
            Start = start;
            Length = length;
        }

        public TimeSpan Start { get; private set; }
        public TimeSpan Length { get; private set; }
    }
}
