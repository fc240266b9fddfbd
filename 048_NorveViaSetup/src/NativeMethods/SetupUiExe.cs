/*
 * Declares a P/Invoke binding to the WriteUiProcDump export of setup_ui.exe, which is called with
 * cdecl, takes no arguments and records the last error.
 */
using System.Runtime.InteropServices;
namespace NorveVia.Setup.NativeMethods
{
    public static class SetupUiExe
    {
        const string ModuleName = "setup_ui.exe";

        // INVOKE
        [DllImport(ModuleName, SetLastError=true, CallingConvention=CallingConvention.Cdecl, ExactSpelling=true, EntryPoint="WriteUiProcDump")]
        public static extern void WriteUiProcDump();    }
}
