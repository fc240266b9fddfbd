using NorveVia.Kis.BL.Common;
using NorveVia.Platform.NativeInterop.Eka;
using Xunit;

namespace NorveVia.Tests.KisBl
{
    /// <summary>
    /// 010's rule that decides whether the preinstalled-credentials registration step discards the
    /// credentials after an error: a result of the network facility, the activation server's
    /// transport codes (both ends of their range included), try-again and time-out are recoverable
    /// and keep them; any other failure is not.
    /// </summary>
    public class RecoverableActivationErrorTests
    {
        [Theory]
        [InlineData(unchecked((int)0xA0010005), true)]
        [InlineData((int)ResultCode.eInternetExtended, true)]
        [InlineData((int)ResultCode.eCouldntConnect, true)]
        [InlineData((int)ResultCode.eSSLIssuerError, true)]
        [InlineData((int)ResultCode.eAgain, true)]
        [InlineData((int)ResultCode.eTimeout, true)]
        [InlineData((int)ResultCode.eCantRegActiveUnlimitedSubscriptionWhenReserveInstalled, false)]
        [InlineData((int)ResultCode.eFileNotFound, false)]
        [InlineData((int)ResultCode.eRequestCanceled, false)]
        public void OnlyNetworkTransportRetryAndTimeoutErrorsAreRecoverable(int result, bool recoverable)
        {
            Assert.Equal(recoverable, result.IsRecoverableError());
        }
    }
}
