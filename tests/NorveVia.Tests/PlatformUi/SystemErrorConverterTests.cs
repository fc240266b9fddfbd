using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;
using Xunit;

namespace NorveVia.Tests.PlatformUi
{
    /// <summary>
    /// 028's reading of a task's native error for the user: several native codes share one error,
    /// and a code the table does not hold is not converted.
    /// </summary>
    public class SystemErrorConverterTests
    {
        [Fact]
        public void NativeCodesShareTheirUserError()
        {
            Assert.True(SystemErrorConverter.TryConvert(unchecked((uint)PragueErrorCode.TaskHasBeenStopped), out var named));
            Assert.True(SystemErrorConverter.TryConvert(2151157691u, out var raw));
            Assert.Equal(SystemError.TheTaskWasStopped, named);
            Assert.Equal(SystemError.TheTaskWasStopped, raw);
        }

        [Fact]
        public void AnUnknownCodeIsNotConverted()
        {
            Assert.False(SystemErrorConverter.TryConvert(0x12345678u, out _));
        }
    }
}
