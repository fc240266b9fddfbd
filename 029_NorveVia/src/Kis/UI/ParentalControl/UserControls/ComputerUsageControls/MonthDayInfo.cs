using System;

namespace NorveVia.Kis.UI.ParentalControl.UserControls.ComputerUsageControls
{
    /// <summary>
    /// Content of one cell in the month grid, shown through MonthDayTemplate. It includes days of
    /// the neighbouring months that fill the six-week grid.
    /// </summary>
    public class MonthDayInfo
    {
        /// <summary>
        /// Числовое значение дня в месяце
        /// </summary>
        public int Day { get; set; }

        /// <summary>
        /// Продолжительность работы за сутки
        /// </summary>
        public TimeSpan UsageTime { get; set; }

        /// <summary>
        /// Процент от суток, в течение которых работало устройство
        /// </summary>
        public double UsagePercent { get; set; }

        /// <summary>
        /// Это текущий месяц
        /// </summary>
        public bool IsCurrentMonth { get; set; }

        /// <summary>
        /// Сегодняшний день
        /// </summary>
        public bool IsToday { get; set; }

        /// <summary>
        /// Будущий день
        /// </summary>
        public bool IsFuture { get; set; }
    }
}
