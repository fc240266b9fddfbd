/*
 * Declares P/Invoke entry points in the native dumpwriter.dll. Each uses the Cdecl convention,
 * exact export names and SetLastError, so Marshal.GetLastWin32Error is valid right after a call.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeMethods.Dumpwriter.Structs;

namespace NorveVia.UI.Framework.Eka.NativeMethods.Dumpwriter
{
    public static class DumpWriterDll
    {
        private const string DllName = "dumpwriter.dll";

        [DllImport(DllName, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern void WriteFullDumpEx(IntPtr exceptionPointers);

        [DllImport(DllName, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern void WriteFullDump();

        /// <summary>
        /// The struct is passed by reference, so native code receives a pointer to it. Its strings
        /// are marshalled as ANSI, as CustomErrorParams declares.
        /// </summary>
        [DllImport(DllName, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern void RaiseCustomError(ref CustomErrorParams customErrorParams);

        [DllImport(DllName, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern void WriteServiceDump(ref CustomErrorParams customErrorParams);

        /// <summary>
        /// CharSet.Unicode sends the string arguments as UTF-16. The delegate becomes a raw
        /// function pointer, so the caller must keep the delegate object alive for as long as
        /// native code may still call it.
        /// </summary>
        [DllImport(DllName, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern uint InitializeDumpWriter(
            string dumpFolder,
            string kldwFolder,
            string filePrefix,
            string fileSuffix,
            uint[] version,
            string hotfix,
            uint maxDumpsCount,
            bool bAppendDate,
            bool bSetHandler,
            [MarshalAs(UnmanagedType.FunctionPtr)] Delegate pfnCallback,
            IntPtr lpCtx);
    }
}
