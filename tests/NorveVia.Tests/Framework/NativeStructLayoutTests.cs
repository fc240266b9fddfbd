using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Structs;
using Xunit;

namespace NorveVia.Tests.Framework
{
    public class NativeStructLayoutTests
    {
        [Fact]
        public void MemoryStatusExSizeMatchesTheLayoutTheSystemReads()
        {
            // GlobalMemoryStatusEx rejects a Length other than the 64-byte MEMORYSTATUSEX size.
            Assert.Equal(64, MemoryStatusEx.Size);
        }
    }
}
