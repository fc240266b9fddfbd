using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.ViewNavigation;
using Xunit;

namespace NorveVia.Tests.PlatformServices
{
    public class WinFormLauncherLogicTests
    {
        private sealed class Controller : IThreadDriverVisibilityController
        {
            public int Visible;
            public void SetThreadVisibilty() => Visible++;
            public void RemoveThreadVisibility() => Visible--;
        }

        [Fact]
        public void TheControllerIsResolvedOnFirstShowAndVisibilityIsSetThenRemoved()
        {
            var container = new UnityContainer();
            var logic = new WinFormLauncherLogic(container);

            // Registered after construction: resolution must wait for the first show.
            var controller = new Controller();
            container.RegisterInstance<IThreadDriverVisibilityController>(controller);

            logic.BeforeShow();
            Assert.Equal(1, controller.Visible);
            logic.AfterShow();
            Assert.Equal(0, controller.Visible);
        }
    }
}
