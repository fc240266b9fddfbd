/*
 * Converts a weekly schedule to and from 21 bytes, one bit per hour. Days run from Sunday, each
 * day's 24 hours in order, and bits fill from the least significant upward. A set bit means Allow
 * and a clear bit means Deny. Both directions use the same day and bit order, so AsByteArray
 * output loads back into the same hour actions.
 */
using NorveVia.Kis.UI.ParentalControl.UserControls.WeekScheduleControl;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Platform.UI.Settings.Common.Extensions
{
    public static class WeekScheduleSettingsExtensions
    {
        private const int BitsPerByte = 8;
        private const int HoursPerDay = 24;
        private const int DaysPerWeek = 7;
        /// <summary>
        /// 7 days times 24 hours is 168 bits, which is exactly 21 bytes.
        /// </summary>
        private const int ScheduleDataLength = 21;
        private static readonly DayOfWeek[] _orderedDays = WeekDays.GetDayOfWeeks(DayOfWeek.Sunday);

        public static WeekScheduleSettings InitializeFromBytes(this WeekScheduleSettings schedule, IEnumerable<byte> data)
        {
            Guard.ArgumentIsNotNull(schedule, "schedule");
            Guard.ArgumentIsNotNull(data, "data");
            var dataArray = data.ToArray();
            Guard.Argument(dataArray.Length == ScheduleDataLength, $"Invalid the schedule data length. Length of data must be {ScheduleDataLength} bytes");

            var dayNum = 0;
            var hourNum = 0;

            var day = _orderedDays[dayNum];
            // Bit k of the stream maps to day k / 24 and hour k % 24; for example, byte 3 bit 0 is
            // bit 24, which is Monday hour 0.
            foreach (var hourAction in AsSequentialHourActions(dataArray))
            {
                // The day advances just before the 25th hour would be written, so after all 168
                // bits dayNum ends at 6 and stays inside the day array.
                if (hourNum == HoursPerDay)
                {
                    hourNum = 0;
                    day = _orderedDays[++dayNum];
                }
                schedule.SetHourAction(day, hourNum++, hourAction);
            }

            return schedule;
        }

        public static byte[] AsByteArray(this WeekScheduleSettings schedule)
        {
            return AsSequentialBytes(schedule).ToArray();
        }

        private static IEnumerable<byte> AsSequentialBytes(this WeekScheduleSettings schedule)
        {
            // Because this is an iterator, the null check runs only when enumeration starts, which
            // AsByteArray forces through ToArray.
            Guard.ArgumentIsNotNull(schedule);
            var bitNum = 0;
            byte value = 0;
            foreach (var day in _orderedDays)
            {
                for (int i = 0; i < HoursPerDay; i++)
                {
                    var action = schedule.GetHourAction(day, i);
                    if (action == HourAction.Allow)
                    {
                        value |= (byte)(1 << bitNum);
                    }

                    // A byte is yielded only once all eight of its bits are set; 168 divides
                    // evenly by 8, so no partial byte is left over.
                    if (++bitNum == BitsPerByte)
                    {
                        bitNum = 0;
                        yield return value;
                        value = 0;
                    }
                }
            }
        }

        private static IEnumerable<HourAction> AsSequentialHourActions(byte[] data)
        {
            foreach (var element in data)
            {
                for (int i = 0; i < BitsPerByte; i++)
                    yield return (((1 << i) & element) != 0) ? HourAction.Allow : HourAction.Deny;
            }
        }
    }
}
