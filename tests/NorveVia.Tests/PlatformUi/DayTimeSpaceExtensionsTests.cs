using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using Xunit;

namespace NorveVia.Tests.PlatformUi
{
    /// <summary>
    /// 028's parental control bedtime: a day's denied hours read as one interval (a pair wrapping
    /// midnight included), a week is simple when every day denies the same hours, and the working
    /// days keep their start/end editor unless they were customised.
    /// </summary>
    public class DayTimeSpaceExtensionsTests
    {
        private sealed class Range : DayTimeRange2
        {
            public Range(uint enabled, uint fromHour, uint toHour) : base((IStructHolder)null)
            {
                Enabled = enabled;
                TimeFrom = fromHour * 3600;
                TimeTo = toHour * 3600;
            }

            public override uint Enabled { get; set; }
            public override uint TimeFrom { get; set; }
            public override uint TimeTo { get; set; }
        }

        private sealed class Ranges : List<DayTimeRange2>, IExtendedList<DayTimeRange2>
        {
            public void AddRange(IList<DayTimeRange2> items) => base.AddRange(items);
        }

        private sealed class Day : DayTimeSpace
        {
            private readonly Ranges _ranges = new Ranges();

            public Day(bool useRanges) : base((IStructHolder)null) => UseDayRanges = useRanges;

            public override bool UseDayRanges { get; set; }
            public override IExtendedList<DayTimeRange2> DayRanges => _ranges;
        }

        private sealed class Week : WeekTimeSpace2
        {
            private readonly DayTimeSpace[] _days;

            public Week(DayTimeSpace[] days) : base((IStructHolder)null) => _days = days;

            public override DayTimeSpace Monday => _days[0];
            public override DayTimeSpace Tuesday => _days[1];
            public override DayTimeSpace Wednesday => _days[2];
            public override DayTimeSpace Thursday => _days[3];
            public override DayTimeSpace Friday => _days[4];
            public override DayTimeSpace Saturday => _days[5];
            public override DayTimeSpace Sunday => _days[6];
        }

        // "D0-7,A7-22,D22-24": denied 0-7h, allowed 7-22h, denied 22-24h; a leading "~" switches the ranges off.
        private static DayTimeSpace Parse(string spec)
        {
            var day = new Day(!spec.StartsWith("~"));
            foreach (var range in spec.TrimStart('~').Split(','))
            {
                var hours = range.Substring(1).Split('-').Select(uint.Parse).ToArray();
                day.DayRanges.Add(new Range(range[0] == 'D' ? 2u : 1u, hours[0], hours[1]));
            }
            return day;
        }

        [Theory]
        [InlineData("D0-7,A7-22,D22-24", "22-7")]
        [InlineData("A0-1,D1-7,A7-22,D22-24", "none")]
        [InlineData("A0-8,D8-17,A17-24", "8-17")]
        [InlineData("A0-24", "none")]
        public void DeniedHoursReadAsOneInterval(string spec, string expected)
        {
            var interval = Parse(spec).GetDenyAccessInterval();

            Assert.Equal(expected, interval.HasValue ? $"{interval.Value.Item1}-{interval.Value.Item2}" : "none");
        }

        [Theory]
        [InlineData("D0-7,A7-22,D22-24|D0-7,A7-22,D22-24", true)]
        [InlineData("~A0-8,D8-17,A17-24|A0-24", true)]
        [InlineData("A0-24|A0-8,D8-17,A17-24", false)]
        [InlineData("D0-7,A7-22,D22-24|A0-1,D1-7,A7-22,D22-24", false)]
        public void AScheduleIsSimpleWhenEveryDayDeniesTheSameHours(string days, bool expected)
        {
            Assert.Equal(expected, days.Split('|').Select(Parse).ToList().IsScheduleSimple());
        }

        [Theory]
        [InlineData(86400u, "24:00")]
        [InlineData(27000u, "07:30")]
        [InlineData(90000u, "1.01:00")]
        public void SecondsAreShownAsClockTime(uint seconds, string expected)
        {
            Assert.Equal(expected, DayTimeSpaceExtensions.FormatSeconds(seconds));
        }

        [Theory]
        [InlineData("A0-24", "A0-24", true)]
        [InlineData("D0-7,A7-22,D22-24", "D0-7,A7-22,D22-24", true)]
        [InlineData("D0-7,A7-22,D22-24", "D0-8,A8-22,D22-24", false)]
        [InlineData("D0-24", "D0-24", false)]
        public void WorkingDaysKeepTheStartEndEditorUnlessCustomised(string mondayToThursday, string friday, bool expected)
        {
            var days = Enumerable.Range(0, 4).Select(_ => Parse(mondayToThursday))
                .Append(Parse(friday)).Append(Parse("A0-24")).Append(Parse("A0-24")).ToArray();

            Assert.Equal(expected, new Week(days).UseStartEndTimeForWorkingDays());
        }
    }
}
