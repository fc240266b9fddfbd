using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Platform.NativeInterop.Eka;
using Xunit;

namespace NorveVia.Tests.PlatformUi
{
    /// <summary>
    /// 028's reading of the application manager's native answers: sFalse is a success, and a
    /// cancelled operation is a failure that is not an error.
    /// </summary>
    public class ApplicationControlResultCodeExtensionsTests
    {
        private const ResultCode Cancelled = (ResultCode)(-2147483567);

        [Theory]
        [InlineData(ResultCode.sOk, true, false)]
        [InlineData(ResultCode.sFalse, true, false)]
        [InlineData(ResultCode.eAccessDenied, false, false)]
        [InlineData(Cancelled, false, true)]
        public void OnlyOkAndFalseSucceed_AndTheUsersCancelIsToldApart(ResultCode result, bool succeeded, bool cancelled)
        {
            Assert.Equal(succeeded, result.IsSucceeded());
            Assert.Equal(!succeeded, result.IsFailed());
            Assert.Equal(succeeded, result.CheckResult("test"));
            Assert.Equal(cancelled, result.IsCancelled());
        }
    }
}
