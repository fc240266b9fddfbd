using System;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.Kis.UI.NetworkMonitor.ViewModel;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.FileAntivirus;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Enums.ParentalControl;
using NorveVia.Platform.UI.Claim;
using OasSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.Settings;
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

        [Theory]
        [InlineData(ThreatDetectionActionType.SelectActionAutomatically, false)]
        [InlineData(ThreatDetectionActionType.PromptForAction, true)]
        public unsafe void FileAntivirusThreatActionReadsBackAsChosen(ThreatDetectionActionType chosen, bool isInteractiveMode)
        {
            using var holder = new ZeroedStructHolder(sizeof(ksc_settings_compatibility.FileAv.Settings));
            var settings = new OasSettings(holder);
            var accessors = new ThreatDetectionActionTypeOasAccessors();

            accessors.SetThreatDetectionActionType(settings, ThreatDetectionActionType.Block);
            accessors.SetThreatDetectionActionType(settings, chosen);

            Assert.Equal(chosen, accessors.GetThreatDetectionActionType(settings, isInteractiveMode));
        }

        [Fact]
        public void FirstNetworkCounterReadingShowsNoSpeed()
        {
            var networkInfo = new ProcessNetworkInfo();

            networkInfo.UpdateSpeed(5_000_000, 2_000_000);

            Assert.Equal(5_000_000ul, networkInfo.DownloadedBytes);
            Assert.Equal(0ul, networkInfo.TotalSpeedBytesPerSec);
            Assert.Equal(UsageLevel.Unused, networkInfo.NetworkUsageLevel);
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
