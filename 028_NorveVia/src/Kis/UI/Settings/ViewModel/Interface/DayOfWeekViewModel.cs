/*
 * Pairs a fixed day of the week with a mutable checked flag; the flag raises no change
 * notification.
 */
using System;

namespace NorveVia.Kis.UI.Settings.ViewModel.Interface
{
    public sealed class DayOfWeekViewModel
    {
        public DayOfWeekViewModel(DayOfWeek dayOfWeek)
        {
            this.DayOfWeek = dayOfWeek;
        }

        public DayOfWeek DayOfWeek { get; }

        public bool IsChecked { get; set; }
    }
}
