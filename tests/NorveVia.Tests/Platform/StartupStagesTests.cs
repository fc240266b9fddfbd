using System;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Bootstrapping.StartupWindow;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Eka.Log;
using NorveVia.UI.Framework.IoC;
using Xunit;

namespace NorveVia.Tests.Platform
{
    public class StartupStagesTests
    {
        private sealed class SilentTracer : IEkaTracer
        {
            public EkaTraceLevel GetMaxTraceLevel() => EkaTraceLevel.Max;
            public void Trace(EkaTraceLevel level, string message) { }
            public void Flush() { }
        }

        public sealed class RecordingWindowProvider : StartupActionsWindowProviderBase
        {
            public RecordingWindowProvider(IUnityContainer container) : base(container) { }
            public int Shown { get; private set; }
            public override Task ShowAsync() { Shown++; return Task.CompletedTask; }
        }

        private static (IUnityContainer, RecordingWindowProvider) Container(string startString)
        {
            var container = new UnityContainer();
            container.RegisterInstance(new ShellStartupParameters(null, null, startString, false, default(ProductType),
                GuiStartMode.Default, container, null, Array.Empty<Type>(), new SilentTracer(), () => null, null));
            var provider = new RecordingWindowProvider(container);
            container.RegisterInstance<StartupActionsWindowProviderBase>(provider);
            return (container, provider);
        }

        [Theory]
        [InlineData("app.exe hideuntilnavigate -uninstallsurveynavigate", ShowStartupWindowStage.StartupType.HideUntilNavigate, 0)]
        [InlineData("app.exe -uninstallsurveynavigate", ShowStartupWindowStage.StartupType.UninstallSurvey, 1)]
        [InlineData("app.exe", ShowStartupWindowStage.StartupType.Default, 1)]
        public void TheStartStringChoosesTheStartupTypeAndOnlyAHiddenStartShowsNoStartupWindow(
            string startString, ShowStartupWindowStage.StartupType expected, int shown)
        {
            var (container, provider) = Container(startString);
            var stage = new ShowStartupWindowStage();

            ((IInitializationStage)stage).Run(container);

            Assert.Equal(expected, stage.CurrentStartupType);
            Assert.Equal(shown, provider.Shown);
            stage.ResetStartupTypeToDefault();
            Assert.Equal(ShowStartupWindowStage.StartupType.Default, stage.CurrentStartupType);
        }

        [Fact]
        public void MainWindowInitializationCompletesOnlyOnceTheContainerAndItsContentAreCreated()
        {
            var stage = new MainWindowInitializationStage();
            var run = Task.Run(() => ((IInitializationStage)stage).Run(new UnityContainer()));

            stage.NotifyMainWindowContainerCreated();
            Assert.False(run.Wait(100));
            Assert.False(stage.IsCompleted);

            stage.NotifyUnifiedDashboardStubCreated();
            Assert.True(run.Wait(TimeSpan.FromSeconds(10)));
            Assert.True(stage.IsCompleted);
        }
    }
}
