extern alias ksde;

using System.Reflection;
using ksde::NorveVia.Ksde.UI.Ucp.Enum;
using ksde::NorveVia.Ksde.UI.Ucp.Service;
using Xunit;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Tests.Ksde
{
    /// <summary>
    /// Ksde's logout wizard: the client's logged-out status is the logout's success; an error or registered status is not.
    /// </summary>
    public class UcpLogoutWizardServiceTests
    {
        [Theory]
        [InlineData(UcpConnectionStatus.Unregistered, UcpLogoutWizardState.Succeeded)]
        [InlineData(UcpConnectionStatus.ConnectionStatus_Error, UcpLogoutWizardState.None)]
        [InlineData(UcpConnectionStatus.Registered, UcpLogoutWizardState.None)]
        public void OnlyTheLoggedOutStatusIsASuccess(UcpConnectionStatus status, UcpLogoutWizardState expected)
        {
            var toState = typeof(UcpLogoutWizardService).GetMethod("ToUcpLogoutWizardState", BindingFlags.NonPublic | BindingFlags.Static);

            Assert.Equal(expected, toState.Invoke(null, new object[] { status }));
        }
    }
}
