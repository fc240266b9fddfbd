using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using Xunit;

namespace NorveVia.Tests.KisShell
{
    /// <summary>
    /// The Kis UCP result codes: a number the native enum does not name reads as the unknown error,
    /// known codes and the pass-through code read as themselves.
    /// </summary>
    public class UcpResultCodeProviderTests
    {
        [Theory]
        [InlineData(12345, UcpResultCode.Unexpected)]
        [InlineData(0, UcpResultCode.Success)]
        [InlineData(-1563557873, UcpResultCode.UcpIsDisabledByKsnChecker)]
        public void CastReadsUnnamedNumbersAsUnknownError(int value, UcpResultCode expected)
        {
            var provider = new UcpResultCodeProvider();

            Assert.Equal(expected, provider.Cast(value));
            Assert.True(provider.Equals(value, expected));
        }
    }
}
