using System.Runtime.InteropServices;
using NorveVia.UI.Framework.NativeMethods.Api.Advapi32.Structs;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Structs;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Structs;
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

        [Fact]
        public void ShellFileAndSecurityStructsHaveTheNativeSizes()
        {
            // 64-bit sizes of SHFILEINFOW, SHFILEOPSTRUCTW, WIN32_FIND_DATAW and a one-entry
            // PRIVILEGE_SET: a field of the wrong width or order shifts the ones the system fills.
            Assert.Equal(696u, ShFileInfo.ShFileInfoSize);
            Assert.Equal(56, Marshal.SizeOf<ShFileOpStruct>());
            Assert.Equal(592, Marshal.SizeOf<Win32FindData>());
            Assert.Equal(20, Marshal.SizeOf<PrivilegeSet>());
        }
    }
}
