/*
 * Lets the user pick a day, week or month relative to today, step backward or forward through such
 * periods and see the chosen period as text. TimeRange is an immutable pair of period type and
 * offset, where 0 is the current period and -1 the one before; its dates are recomputed from the
 * clock on every read. TimeRangeSelector keeps a TimeRange and a separate TimeRangeType property
 * in sync through their change callbacks. Its Today, Prev and Next commands replace the TimeRange
 * and refresh the date text through Update.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.UiKit.Converters.TimeConverters;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.Kis.UI.ParentalControl.UserControls
{
    public enum TimeRangeType
    {
        Day,
        Week,
        Month,
    }
}

namespace NorveVia.Kis.UI.ParentalControl.UserControls.RangeSelectorControl
{
    public class TimeRange
    {
        private const int DaysPerWeek = 7;
        private readonly TimeRangeType _type;
        private readonly int _offsetFromNow;

        public TimeRange(TimeRangeType type = TimeRangeType.Day, int offsetFromNow = 0)
        {
            _type = type;
            _offsetFromNow = offsetFromNow;
        }

        public TimeRangeType Type { get { return _type; } }

        public int OffsetFromNow { get { return _offsetFromNow; } }

        /// <summary>
        /// StartDate is local midnight at the start of the period, recomputed from DateTime.Now on
        /// each read, so the same instance yields a later date once midnight passes. A week starts
        /// on the display culture's first day of the week and moves 7 days per offset; a month is
        /// shifted with AddMonths and then set to day 1, so offset -1 read on 31 March gives 1
        /// February.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                switch (Type)
                {
                    case TimeRangeType.Day:
                        DateTime currentDay = DateTime.Now.Date;
                        return currentDay.AddDays(OffsetFromNow);
                    case TimeRangeType.Week:
                        DateTime startOfWeek = DateTime.Now.Date.DateOfFirstDayOfWeek(LocalizationManager.DisplayCulture.CultureInfo);
                        return startOfWeek.AddDays(DaysPerWeek * OffsetFromNow);
                    case TimeRangeType.Month:
                        DateTime currentMonth = DateTime.Now.Date.AddMonths(OffsetFromNow);
                        return new DateTime(currentMonth.Year, currentMonth.Month, 1, 0, 0, 0);
                    default:
                        throw new UnexpectedValueException(Type);
                }
            }
        }

        /// <summary>
        /// EndDate is exclusive, the start of the following period, so a day range at offset -1
        /// runs from yesterday 00:00 to today 00:00.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                switch (Type)
                {
                    case TimeRangeType.Day:
                        return StartDate.AddDays(1);
                    case TimeRangeType.Week:
                        return StartDate.AddDays(DaysPerWeek);
                    case TimeRangeType.Month:
                        return StartDate.AddMonths(1);
                    default:
                        throw new UnexpectedValueException(Type);
                }
            }
        }

        /// <summary>
        /// These methods return a new TimeRange and leave this one unchanged; SetType keeps the
        /// offset, so a day range at -3 becomes the week three weeks back.
        /// </summary>
        public TimeRange SetType(TimeRangeType type)
        {
            return new TimeRange(type, OffsetFromNow);
        }

        public TimeRange SetOffsetFromNow(int offsetFromNow)
        {
            return new TimeRange(Type, offsetFromNow);
        }

        public TimeRange IncrementOffsetFromNow(int addend = 1)
        {
            return SetOffsetFromNow(_offsetFromNow + addend);
        }
    }

    public partial class TimeRangeSelector : UserControl
    {
        private static readonly DependencyProperty TodayCommandProperty =
            DependencyProperty.Register("TodayCommand", typeof(System.Windows.Input.ICommand), typeof(TimeRangeSelector));

        private static readonly DependencyProperty NextCommandProperty =
            DependencyProperty.Register("NextCommand", typeof(System.Windows.Input.ICommand), typeof(TimeRangeSelector));

        public static readonly DependencyProperty PrevCommandProperty =
            DependencyProperty.Register("PrevCommand", typeof(System.Windows.Input.ICommand), typeof(TimeRangeSelector));

        /// <summary>
        /// The default is a day range at offset 0, and two-way binding by default lets a bound
        /// source receive the ranges chosen through the commands.
        /// </summary>
        public static readonly DependencyProperty TimeRangeProperty =
            DependencyProperty.Register("TimeRange", typeof(TimeRange), typeof(TimeRangeSelector),
                new FrameworkPropertyMetadata(new TimeRange(), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTimeRangeChanged));

        public static readonly DependencyProperty TimeRangeTypeProperty =
            DependencyProperty.Register("TimeRangeType", typeof(TimeRangeType), typeof(TimeRangeSelector), new FrameworkPropertyMetadata(new TimeRange().Type, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTimeRangeTypeChanged));

        public TimeRangeSelector()
        {
            InitializeComponent();
            // Update also runs on Loaded so the text matches the range when the control is first
            // shown.
            Loaded += (o, e) => Update();
            TodayCommand = new NorveVia.UI.Core.RelayCommand.RelayCommand(() => { TimeRange = TimeRange.SetOffsetFromNow(0); Update(); });
            // Next is enabled only while the offset is below 0, so navigation never goes past the
            // current period; Prev has no lower limit, and Today returns to offset 0.
            NextCommand = new NorveVia.UI.Core.RelayCommand.RelayCommand(() => { TimeRange = TimeRange.IncrementOffsetFromNow(+1); Update(); }, () => TimeRange.OffsetFromNow < 0);
            PrevCommand = new NorveVia.UI.Core.RelayCommand.RelayCommand(() => { TimeRange = TimeRange.IncrementOffsetFromNow(-1); Update(); });

            NavigationButtons.LeftCommand = PrevCommand;
            NavigationButtons.RightCommand = NextCommand;
            TodayButton.Command = TodayCommand;
        }

        private System.Windows.Input.ICommand TodayCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(TodayCommandProperty); }
            set { SetValue(TodayCommandProperty, value); }
        }

        private System.Windows.Input.ICommand NextCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(NextCommandProperty); }
            set { SetValue(NextCommandProperty, value); }
        }

        public System.Windows.Input.ICommand PrevCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(PrevCommandProperty); }
            set { SetValue(PrevCommandProperty, value); }
        }

        public TimeRange TimeRange
        {
            get { return (TimeRange)GetValue(TimeRangeProperty); }
            set { SetValue(TimeRangeProperty, value); }
        }

        private static void OnTimeRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var sender = d as TimeRangeSelector;
            if (sender != null && sender.TimeRange != null)
            {
                // Setting TimeRangeType fires OnTimeRangeTypeChanged only when the type actually
                // differs, and because the types then match, that callback keeps this range
                // instead of replacing it.
                sender.TimeRangeType = sender.TimeRange.Type;
                sender.Update();
            }
        }

        public TimeRangeType TimeRangeType
        {
            get { return (TimeRangeType)GetValue(TimeRangeTypeProperty); }
            set { SetValue(TimeRangeTypeProperty, value); }
        }

        private static void OnTimeRangeTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var sender = d as TimeRangeSelector;
            if (sender != null)
            {
                // A type change restarts at offset 0, unless the TimeRange already has the new
                // type, in which case it is kept as assigned.
                if (sender.TimeRange == null || sender.TimeRange.Type != sender.TimeRangeType)
                {
                    sender.TimeRange = new TimeRange(sender.TimeRangeType);
                }
                sender.Update();
            }
        }

        private void Update()
        {
            // Week text uses an inclusive end one millisecond before EndDate, so a week starting
            // on its first day at 00:00 ends on its seventh day at 23:59:59.999 and is shown as
            // ending there rather than on the next week's first day.
            DateTimeArea.Content = TimeRange.Type switch
            {
                TimeRangeType.Day => TimeRange.StartDate.ToProductLocaleFormat("D"),
                TimeRangeType.Week => DateTimeRangeConverter.Convert(TimeRange.StartDate, TimeRange.EndDate.AddMilliseconds(-1)).ProvideConstantStringValue(),
                TimeRangeType.Month => TimeRange.StartDate.ToProductLocaleFormat("Y"),
                _ => throw new UnexpectedValueException(TimeRange.Type),
            };
        }
    }
}
