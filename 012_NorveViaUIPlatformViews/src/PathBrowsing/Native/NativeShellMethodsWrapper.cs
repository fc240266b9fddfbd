using System;
using System.Runtime.InteropServices;
using System.Text;
using NorveVia.UI.Core.Exceptions.Diagnostics;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Structs;

namespace NorveVia.UI.Platform.Views.PathBrowsing.Native
{
    // The shell calls that FileSystemEntryInfoProvider makes, as the restore tool's copy of the
    // path browser (044 PathBrowsing/Native/NativeShellMethodsWrapper.cs) makes them.
    internal static class NativeShellMethodsWrapper
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("PathBrowserDialog");

        /// <summary>
        /// Returns None rather than throwing when the shell fails or hands back no folder, so
        /// callers must check HasValue before use.
        /// </summary>
        public static Option<ComObject<IShellFolder>> GetDesktopFolder()
        {
            // Shell folder objects here must be created and used on an STA thread; the guard
            // asserts this before any shell call.
            ThreadApartmentGuard.EnsureCurrentThreadIsSta();
            int result = Shell32Dll.SHGetDesktopFolder(out IShellFolder shellFolder);
            if (!HResult.IsSucceeded(result))
            {
                Tracer.TraceWarning($"NativeShellMethods.SHGetDesktopFolder() returns error code {result:x8}");
                return Option.None<ComObject<IShellFolder>>();
            }

            if (shellFolder == null)
            {
                Tracer.TraceWarning("NativeShellMethods.SHGetDesktopFolder() return null");
                return Option.None<ComObject<IShellFolder>>();
            }

            return Option.Some(new ComObject<IShellFolder>(shellFolder));
        }

        /// <summary>
        /// Returns null when the call fails, except for ExeType or SysIconIndex requests, where a
        /// zero return is not treated as failure and the struct is returned as filled.
        /// </summary>
        public static ShFileInfo? GetShellFileInfo(ComPtr ppidl, ShGetFileInfoFlags infoFlags)
        {
            Guard.ArgumentIsNotNull(ppidl, nameof(ppidl));

            ThreadApartmentGuard.EnsureCurrentThreadIsSta();
            ShFileInfo shFileInfo = default;
            IntPtr result = Shell32Dll.SHGetFileInfo(ppidl.ToIntPtr(), 0, ref shFileInfo, ShFileInfo.ShFileInfoSize, infoFlags);
            // With ExeType or SysIconIndex the return value carries data rather than success, so
            // zero cannot be read as an error for those flags.
            if ((infoFlags.HasFlag(ShGetFileInfoFlags.ExeType) || infoFlags.HasFlag(ShGetFileInfoFlags.SysIconIndex)) == false && (result == IntPtr.Zero))
            {
                Tracer.TraceWarning("NativeShellMethods.SHGetFileInfo() returns error");
                return null;
            }

            return shFileInfo;
        }

        /// <summary>
        /// Both a failing HRESULT and a zero pidl map to None; the pidl is only wrapped when it is
        /// non-zero.
        /// </summary>
        public static Option<ComPtr> GetKnownFolderPidl(Guid guid)
        {
            ThreadApartmentGuard.EnsureCurrentThreadIsSta();
            int result = Shell32Dll.SHGetKnownFolderIDList(guid, ShGetKnownFolderFlags.None, IntPtr.Zero, out IntPtr pidl);
            if (!HResult.IsSucceeded(result))
            {
                Tracer.TraceWarning($"NativeShellMethods.SHGetKnownFolderIDList({guid}) returns error code {result:x8}");
                return Option.None<ComPtr>();
            }

            if (pidl == IntPtr.Zero)
            {
                Tracer.TraceWarning($"NativeShellMethods.SHGetKnownFolderIDList({guid}) returns empty pidl");
                return Option.None<ComPtr>();
            }

            return Option.Some(new ComPtr(pidl));
        }

        /// <summary>
        /// The result is a new pidl built from both inputs, wrapped in its own ComPtr; neither
        /// input is changed.
        /// </summary>
        public static ComPtr CombinePidl(ComPtr pidl1, ComPtr pidl2)
        {
            Guard.ArgumentIsNotNull(pidl1, nameof(pidl1));
            Guard.ArgumentIsNotNull(pidl2, nameof(pidl2));

            ThreadApartmentGuard.EnsureCurrentThreadIsSta();
            return new ComPtr(Shell32Dll.ILCombine(pidl1.ToIntPtr(), pidl2.ToIntPtr()));
        }

        /// <summary>
        /// The buffer size is driven by LongPathApiExecutor, so paths longer than the classic limit
        /// can be read.
        /// </summary>
        public static NorveVia.UI.Core.Option<string> GetFullPath(ComPtr pidl)
        {
            Guard.ArgumentIsNotNull(pidl, nameof(pidl));

            ThreadApartmentGuard.EnsureCurrentThreadIsSta();

            PathApiResult GetPathFromPidlHandler(StringBuilder buffer)
            {
                // A FALSE return is reported as BufferNotEnough, so the executor treats every
                // failure as a cue to retry with a larger buffer.
                if (Shell32Dll.SHGetPathFromIDListEx(pidl.ToIntPtr(), buffer, buffer.Capacity, 0) == false)
                {
                    Tracer.TraceWarning($"NativeShellMethods.SHGetPathFromIDList() returns FALSE, lastError: 0x{Marshal.GetLastWin32Error():x}");
                    return PathApiResult.InsufficientBuffer;
                }

                return PathApiResult.Ok;
            }

            return LongPathApiExecutor.Execute(GetPathFromPidlHandler);
        }
    }
}
