using System;
using System.Collections.Generic;
using NorveVia.Kis.UI;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Eka.Log;
using Xunit;

namespace NorveVia.Tests.Platform
{
    public class ShellStartupParametersTests
    {
        private sealed class RecordingTracer : IEkaTracer
        {
            public List<EkaTraceLevel> Levels { get; } = new List<EkaTraceLevel>();
            public EkaTraceLevel GetMaxTraceLevel() => EkaTraceLevel.Max;
            public void Trace(EkaTraceLevel level, string message) => Levels.Add(level);
            public void Flush() { }
        }

        private static ShellStartupParameters Create(string startString, GuiStartMode mode, IEkaTracer tracer = null)
        {
            return new ShellStartupParameters(null, null, startString, false, default(ProductType), mode,
                null, null, Array.Empty<Type>(), tracer ?? new RecordingTracer(), () => null, null);
        }

        [Theory]
        [InlineData("app.exe -startAfterMigration", true)]
        [InlineData("app.exe -STARTAFTERMIGRATION -x", true)]
        [InlineData("app.exe -startAfterMigrationX", false)]
        [InlineData("app.exe x-startAfterMigration", false)]
        [InlineData("   ", false)]
        [InlineData(null, false)]
        public void StartAfterMigrationCountsOnlyAsAWholeTokenAndIgnoresCase(string startString, bool expected)
        {
            Assert.Equal(expected, Create(startString, GuiStartMode.Default).IsStartAfterMigration);
        }

        [Fact]
        public void FirstRunResetsTheStartModeToDefaultAndTracesIt()
        {
            var tracer = new RecordingTracer();
            var parameters = Create("hideuntilnavigate", GuiStartMode.Migration | GuiStartMode.StressTest, tracer);

            Assert.True(parameters.IsFirstRun);
            Assert.Equal(GuiStartMode.Default, parameters.GuiStartMode);
            Assert.False(parameters.IsMigrationMode);
            Assert.Equal(new[] { EkaTraceLevel.Important }, tracer.Levels);
        }

        [Fact]
        public void WithoutFirstRunTheStartModeStays()
        {
            var parameters = Create("-uninstallsurveynavigate", GuiStartMode.Migration);

            Assert.False(parameters.IsFirstRun);
            Assert.True(parameters.IsUninstallationSurvey);
            Assert.True(parameters.IsMigrationMode);
        }
    }
}
