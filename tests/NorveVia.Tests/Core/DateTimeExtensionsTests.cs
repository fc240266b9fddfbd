using System;
using System.Globalization;
using System.Linq;
using NorveVia.UI.Core;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class DateTimeExtensionsTests
    {
        [Fact]
        public void DaysOfWeekStartAtTheCulturesFirstDay()
        {
            var culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            culture.DateTimeFormat.FirstDayOfWeek = DayOfWeek.Monday;

            var days = culture.GetDaysOfWeek().ToArray();

            Assert.Equal(7, days.Length);
            Assert.Equal(DayOfWeek.Monday, days[0]);
            Assert.Equal(DayOfWeek.Sunday, days[6]);
        }
    }
}
