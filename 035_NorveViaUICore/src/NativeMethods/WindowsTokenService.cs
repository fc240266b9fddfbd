using System;
using NorveVia.UI.Framework.NativeMethods.Api.Advapi32;
using NorveVia.UI.Framework.NativeMethods.Api.Advapi32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;

namespace NorveVia.UI.Core.NativeMethods
{
    public static class WindowsTokenService
    {
        /// <summary>
        /// Returns IntPtr.Zero when the process cannot be opened for query; the caller owns any
        /// token returned and must close it.
        /// </summary>
        public static IntPtr GetProcessTokenForImpersonation(int pid)
        {
            var procHandle = Kernel32Dll.OpenProcess(ProcessAccessFlags.QueryInformation, false, pid);

            if (procHandle.IsInvalid)
                return IntPtr.Zero;

            // The return value of OpenProcessToken is not checked, so on failure the out token is
            // returned as is rather than signalling an error.
            Advapi32Dll.OpenProcessToken(procHandle.DangerousGetHandle(), TokenAccessFlags.FlagsPrimaryTokenDuplicate, out var processToken);

            return processToken;
        }
    }
}
