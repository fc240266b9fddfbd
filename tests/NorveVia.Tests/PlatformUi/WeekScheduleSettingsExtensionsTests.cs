using System;
using NorveVia.Kis.UI.ParentalControl.UserControls.WeekScheduleControl;
using NorveVia.Platform.UI.Settings.Common.Extensions;
using Xunit;

namespace NorveVia.Tests.PlatformUi
{
    /// <summary>
    /// 028's week schedule as the product stores it: 21 bytes, bit n of byte k is hour 8k+n counted
    /// from Sunday 00:00, a set bit allows the hour; any other length is refused.
    /// </summary>
    public class WeekScheduleSettingsExtensionsTests
    {
        [Fact]
        public void EachBitIsOneHourFromSundayMidnight()
        {
            var data = new byte[21];
            data[0] = 0b0000_0001;
            data[3] = 0b1000_0000;

            var schedule = new WeekScheduleSettings().InitializeFromBytes(data);

            Assert.Equal(HourAction.Allow, schedule.GetHourAction(DayOfWeek.Sunday, 0));
            Assert.Equal(HourAction.Deny, schedule.GetHourAction(DayOfWeek.Sunday, 1));
            Assert.Equal(HourAction.Allow, schedule.GetHourAction(DayOfWeek.Monday, 7));
            Assert.Equal(HourAction.Deny, schedule.GetHourAction(DayOfWeek.Saturday, 23));
            Assert.Equal(data, schedule.AsByteArray());
        }

        [Fact]
        public void DataOfAnotherLengthIsRefused()
        {
            Assert.Throws<ArgumentException>(() => new WeekScheduleSettings().InitializeFromBytes(new byte[20]));
        }
    }
}
