/*
 * Declares the interop contract for self-defence control: turning it on or off as a whole and for
 * given process ids, screenshot protection for a window and a protected rectangle, file read
 * protection, and paired PPL state flags. Every call except IsFileProtected reports through a
 * one-byte bool; IsFileProtected returns a ResultCode.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Pelnelix.Avpmain.SettingsRepository;
using NorveVia.Platform.NativeInterop.Pelnelix.FsmInternals;
using NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.ScreenshotProtectionManager;
using NorveVia.Platform.NativeInterop.Pelnelix.ProductCommonNative;
using NorveVia.UI.Framework.Eka.NativeServices;

using ClientHandleId_t = System.UInt32;

namespace NorveVia.Platform.NativeInterop.Eka.Avpmain
{
    [Interface(Id = 0x72E05CCB)]
    public interface ISelfDefenceControl : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.I1)] bool StartEventProcessor();

        [return: MarshalAs(UnmanagedType.I1)] bool SetState([MarshalAs(UnmanagedType.I1)] bool enableDefence);

        /// <summary>
        /// A single enableDefence flag goes with the whole pid list, and pids are passed as longs
        /// here as in RegisterInvisibleProcess.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] bool SetProcessesProtection(IList<long> pidList, [MarshalAs(UnmanagedType.I1)] bool enableDefence);

        [return: MarshalAs(UnmanagedType.I1)] bool EnableScreenshotProtection(long wnd);

        [return: MarshalAs(UnmanagedType.I1)] bool DisableScreenshotProtection();

        [return: MarshalAs(UnmanagedType.I1)] bool RegisterInvisibleProcess(long pid);

        [return: MarshalAs(UnmanagedType.I1)] bool GetState();

        [return: MarshalAs(UnmanagedType.I1)] bool IsKlifAvailable();

        ResultCode IsFileProtected(string fileName);

        [return: MarshalAs(UnmanagedType.I1)] bool SetFileReadProtection(string filePath, [MarshalAs(UnmanagedType.I1)] bool enable);

        [return: MarshalAs(UnmanagedType.I1)] bool IsFileReadable(string filePath);

        [return: MarshalAs(UnmanagedType.I1)] bool SetPreventControlFromRAT([MarshalAs(UnmanagedType.I1)] bool preventControl);

        /// <summary>
        /// The two results come back through ref bools, so the caller passes assigned variables
        /// that the call may overwrite. The bool return value is separate from both flags.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] bool GetServicePPLState(ref bool enable, ref bool isNeedReboot);

        [return: MarshalAs(UnmanagedType.I1)] bool SetServicePPLState([MarshalAs(UnmanagedType.I1)] bool enable);

        [return: MarshalAs(UnmanagedType.I1)] bool StartScreenshotProtectionSession();

        [return: MarshalAs(UnmanagedType.I1)] bool StopScreenshotProtectionSession();

        /// <summary>
        /// The rectangle goes across as a Rect value, while EnableScreenshotProtection takes its
        /// window as a long.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] bool UpdateProtectedRect(Rect rect);
    }
}
