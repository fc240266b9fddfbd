using System;
using System.Reflection;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Management;
using Xunit;

namespace NorveVia.Tests.Kis
{
    public class ConnectedDevicesServiceTests
    {
        public class Fake : DispatchProxy
        {
            protected override object Invoke(MethodInfo targetMethod, object[] args) =>
                targetMethod.ReturnType == typeof(ResultCode) ? ResultCode.eFail : null;
        }

        [Fact]
        public async Task AFailedHardwareIdLookupFaultsTheRefreshWithTheUcpCode()
        {
            var service = new ConnectedDevicesService(
                DispatchProxy.Create<IHardwareIdProvider, Fake>(),
                DispatchProxy.Create<IDeviceManagerFactory, Fake>(),
                DispatchProxy.Create<IUcpClient, Fake>(),
                (completion, hardwareId) => throw new InvalidOperationException());

            var exception = await Assert.ThrowsAsync<Exception>(() => service.RefreshConnectedDevices());

            Assert.Equal(UcpResultCode.UCP_RESULT_ASYNCHRONOUS_OPERATION_FAILED, exception.Data[ConnectedDevicesService.ErrorCode]);
            Assert.Empty(service.ConnectedDevices);
        }
    }
}
