extern alias ksde;

using ksde::NorveVia.Ksde.UI.MainWindow.Services;
using Xunit;

namespace NorveVia.Tests.Ksde
{
    public class MainWindowElementsStateServiceTests
    {
        [Fact]
        public void ElementsStartVisibleAndEveryAssignmentRaisesStateChanged()
        {
            var service = new MainWindowElementsStateService();
            var raised = 0;
            service.StateChanged += (_, _) => raised++;

            Assert.True(service.IsNavigationPanelVisible && service.IsActivationButtonVisible && service.IsHeaderPanelVisible);
            service.IsHeaderPanelVisible = false;
            service.IsNavigationPanelVisible = true;
            service.ResetHeaderPanelStateToDefault();

            Assert.True(service.IsHeaderPanelVisible);
            Assert.Equal(3, raised);
        }
    }
}
