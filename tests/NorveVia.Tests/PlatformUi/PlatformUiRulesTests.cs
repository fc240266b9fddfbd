using System;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.NetworkMonitor.ViewModel;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Enums.ParentalControl;
using NorveVia.Platform.UI.Claim;
using Xunit;

namespace NorveVia.Tests.PlatformUi
{
    public class PlatformUiRulesTests
    {
        [Theory]
        [InlineData(PeriodType.Today, StatisticsPeriod.Day, StatisticsQuant.Hour)]
        [InlineData(PeriodType.Week, StatisticsPeriod.Month, StatisticsQuant.Day)]
        [InlineData(PeriodType.Year, StatisticsPeriod.Year, StatisticsQuant.Month)]
        public void PeriodTypeMapsToTheStatisticsPeriodAndItsQuant(PeriodType type, StatisticsPeriod period, StatisticsQuant quant)
        {
            Assert.Equal(period, PeriodCalculator.GetStatisticsPeriod(type));
            Assert.Equal(quant, PeriodCalculator.GetStatisticsQuant(type));
            Assert.Equal(0, PeriodCalculator.GetPeriodOffset(type));
        }

        [Fact]
        public void UnknownPeriodTypeThrows()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => PeriodCalculator.GetStatisticsQuant((PeriodType)42));
        }

        [Theory]
        [InlineData(ResultCode.sOk, true)]
        [InlineData(ResultCode.sFalse, true)]
        [InlineData(ResultCode.sNoDeciders, false)]
        [InlineData(ResultCode.eFail, false)]
        [InlineData((ResultCode)(-2147483567), false)]
        public void CheckResultPassesOnlyOkAndFalse(ResultCode code, bool expected)
        {
            Assert.Equal(expected, code.CheckResult("op"));
        }

        [Fact]
        public void MessageBodyBuilderReplacesTagsAndFallsBackToTheDefaultForEmptyValues()
        {
            var body = new MessageBodyBuilder("%A% / %B% / %C%", "n/a")
                .AddMacro("%A%", "first").AddMacro("%A%", "one").AddMacro("%B%", "")
                .Build();

            Assert.Equal("one / n/a / %C%", body);
        }
    }
}
