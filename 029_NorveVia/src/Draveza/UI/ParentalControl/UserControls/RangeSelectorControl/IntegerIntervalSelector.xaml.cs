/*
 * Pages through a range of integer positions in windows of Step items, with a label showing the
 * current slice and back and forward buttons. IntegerInterval is a run of Count consecutive
 * integers starting at Minimum. Assigning EntireInterval resets CurrentInterval to the first
 * window, and the navigation commands build the neighbouring window. Every window change goes
 * through UpdateCurrentIntervalAndLabel, which keeps CurrentInterval and the label in step. Step
 * is read only when a window is built, so it must be set before EntireInterval to affect the first
 * window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Localization.Resources;

namespace NorveVia.Kis.UI.ParentalControl.UserControls.RangeSelectorControl
{
    public sealed class IntegerInterval
    {
        private int _count = 0;

        public int Minimum { get; set; }

        public int Count
        {
            get
            {
                return _count;
            }
            set
            {
                // Count is checked through Guard.Argument to be zero or more before it is stored.
                Guard.Argument(value >= 0);
                _count = value;
            }
        }

        public int Maximum
        {
            get
            {
                // Maximum is inclusive, so Minimum 10 with Count 5 gives 14; an empty interval
                // reports Minimum itself rather than Minimum - 1, so Maximum never drops below
                // Minimum.
                return Count != 0 ? Minimum + Count - 1 : Minimum;
            }
        }
    }

    public partial class IntegerIntervalSelector : UserControl
    {
        public static readonly DependencyProperty EntireIntervalProperty =
            DependencyProperty.Register("EntireInterval", typeof(IntegerInterval), typeof(IntegerIntervalSelector), new FrameworkPropertyMetadata(OnEntireIntervalPropertyChanged));

        public static readonly DependencyProperty StepPropery =
            DependencyProperty.Register("Step", typeof(int), typeof(IntegerIntervalSelector), new FrameworkPropertyMetadata());

        public static readonly DependencyProperty CurrentIntervalProperty =
            DependencyProperty.Register("CurrentInterval", typeof(IntegerInterval), typeof(IntegerIntervalSelector), new FrameworkPropertyMetadata());

        public IntegerIntervalSelector()
        {
            InitializeComponent();
            NavigationButtons.LeftCommand = new NorveVia.UI.Core.RelayCommand.RelayCommand(MoveBack, CanMoveBack);
            NavigationButtons.RightCommand = new NorveVia.UI.Core.RelayCommand.RelayCommand(MoveForward, CanMoveForward);
        }

        public IntegerInterval EntireInterval
        {
            get { return (IntegerInterval)GetValue(EntireIntervalProperty); }
            set { SetValue(EntireIntervalProperty, value); }
        }

        public int Step
        {
            get { return (int)GetValue(StepPropery); }
            set { SetValue(StepPropery, value); }
        }

        public IntegerInterval CurrentInterval
        {
            get { return (IntegerInterval)GetValue(CurrentIntervalProperty); }
            set { SetValue(CurrentIntervalProperty, value); }
        }

        private static void OnEntireIntervalPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var interval = (IntegerInterval)e.NewValue;
            var sender = (IntegerIntervalSelector)d;
            if (interval == null)
            {
                sender.CurrentInterval = null;
                return;
            }
            // The first window starts at the entire interval's Minimum and holds at most Step
            // items: with Step 10 and 25 items from 0 it covers 0..9, and with Step left at its
            // default of 0 it is empty.
            var currentInterval = new IntegerInterval { Minimum = interval.Minimum, Count = Math.Min(sender.Step, interval.Count) };
            sender.UpdateCurrentIntervalAndLabel(currentInterval, (IntegerInterval)e.NewValue);
        }

        private void UpdateCurrentIntervalAndLabel(IntegerInterval currentInterval, IntegerInterval entireInterval)
        {
            Guard.ArgumentIsNotNull(currentInterval);
            Guard.ArgumentIsNotNull(entireInterval);

            CurrentInterval = currentInterval;
            // The label treats positions as zero-based and shows them one-based, capped at the
            // total: window 20..24 of 25 items reads From 21, To 25, Total 25, and an empty entire
            // interval reads 0, 0, 0.
            LabelElement.Text = LocalizedResourcesProvider.GetResourceStringWithParam("ItemsRange", "ParentalControlSettings", new Dictionary<string, object>
            {
                { "From", Math.Min(currentInterval.Minimum + 1, entireInterval.Count) },
                { "To", Math.Min(currentInterval.Maximum + 1, entireInterval.Count) },
                { "Total", entireInterval.Count }
            });
        }

        private void MoveForward()
        {
            var currentInterval = CurrentInterval;
            var entireInterval = EntireInterval;

            // The next window starts right after the current Maximum and is cut short at the end:
            // with entire 0..24, Step 10 and current 10..19 it gets Minimum 20 and Count min(10,
            // 24 - 19) = 5.
            UpdateCurrentIntervalAndLabel(new IntegerInterval
            {
                Minimum = currentInterval.Maximum + 1,
                Count = Math.Min(Step, entireInterval.Maximum - currentInterval.Maximum)
            }, entireInterval);
        }

        private bool CanMoveForward()
        {
            var currentInterval = CurrentInterval;
            var entireInterval = EntireInterval;

            return currentInterval != null && entireInterval != null && currentInterval.Maximum < entireInterval.Maximum;
        }

        private void MoveBack()
        {
            var currentInterval = CurrentInterval;
            var entireInterval = EntireInterval;

            // The previous window starts Step positions earlier but not below 0, with Count
            // limited by the entire interval's size: from 20..24 with Step 10 it becomes 10..19.
            UpdateCurrentIntervalAndLabel(new IntegerInterval
            {
                Minimum = Math.Max(0, currentInterval.Minimum - Step),
                Count = Math.Min(Step, entireInterval.Maximum - entireInterval.Minimum + 1)
            }, entireInterval);
        }

        private bool CanMoveBack()
        {
            var currentInterval = CurrentInterval;
            var entireInterval = EntireInterval;

            return currentInterval != null && entireInterval != null && currentInterval.Minimum > entireInterval.Minimum;
        }
    }
}
