/*
 * Raises a native structured exception with a fixed code on a new thread, and blocks the caller
 * with Join until that thread ends.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Setup.UI.InteropLayer
{
    static class DumpUtils
    {
        private const int DUMP_AND_CONTINUE_EXCEPTION_CODE = 0x42849FD0;

        [DllImport("kernel32.dll")]
        static extern void RaiseException(uint dwExceptionCode, uint dwExceptionFlags, uint nNumberOfArguments, IntPtr lpArguments);

        public static void CreateDump()
        {
            var newThrd = new Thread(new ThreadStart(() =>
            {
                // Flags 0 makes the exception continuable, and no arguments are passed.
                RaiseException(DUMP_AND_CONTINUE_EXCEPTION_CODE, 0, 0, IntPtr.Zero);
            }));
            newThrd.Start();
            newThrd.Join();
        }
    }
}
