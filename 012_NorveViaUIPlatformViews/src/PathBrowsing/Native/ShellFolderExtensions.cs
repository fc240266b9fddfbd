/*
 * Wraps three IShellFolder calls for path browsing: comparing two absolute item ID lists through
 * the desktop folder, binding an item ID list to its own folder, and enumerating a folder's items.
 * Each method checks its arguments and asserts an STA thread before the native call. Failed
 * HRESULTs and null results are traced and returned as an empty Option, so callers must handle
 * None rather than exceptions.
 */
using System;

using NorveVia.UI.Core.Exceptions.Diagnostics;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;

namespace NorveVia.UI.Platform.Views.PathBrowsing.Native {
    internal static class ShellFolderExtensions
    {
        public static bool AreEqualAbsolutePidls(this ComObject<IShellFolder> desktopShellFolder, ComPtr pidl1, ComPtr pidl2)
        {
            Guard.ArgumentIsNotNull(desktopShellFolder);
            Guard.ArgumentIsNotNull(pidl1);
            Guard.ArgumentIsNotNull(pidl2);
            // Asserted before every COM call here; a call from a non-STA thread fails the guard's
            // assertion instead of reaching the shell.
            ThreadApartmentGuard.EnsureCurrentThreadIsSta();

            var cmp = desktopShellFolder.Value.CompareIDs(0, pidl1.ToIntPtr(), pidl2.ToIntPtr());
            // CompareIDs reports its result in the low 16 bits of the HRESULT; for example
            // 0x00000000 gives 0 and means equal, while 0x0000FFFF (negative) or 0x00000001
            // (positive) mean the items differ.
            return (cmp & 0xFFFF) == 0;
        }

        public static Option<ComObject<IShellFolder>> GetShellFolderFromPidl(this ComObject<IShellFolder> parentShellFolder, ComPtr pidl)
        {
            Guard.ArgumentIsNotNull(parentShellFolder);
            Guard.ArgumentIsNotNull(pidl);
            ThreadApartmentGuard.EnsureCurrentThreadIsSta();

            // Interface ID passed by reference so BindToObject returns the bound item as an
            // IShellFolder.
            var iidShellFolder = new Guid("000214E6-0000-0000-C000-000000000046");
            IShellFolder bindShellFolder = null;
            var hr = parentShellFolder.Value.BindToObject(pidl.ToIntPtr(), IntPtr.Zero, ref iidShellFolder, ref bindShellFolder);

            if(!HResult.IsSucceeded(hr))
            {
                Tracer.TraceWarning($"IShellFolder.BindToObject() returns error code {hr:x8}");
                return Option.None<ComObject<IShellFolder>>();
            }

            // A success code can still leave the returned object null, so it is checked
            // separately.
            if(bindShellFolder == null)
            {
                Tracer.TraceWarning("IShellFolder.BindToObject() returns null");
                return Option.None<ComObject<IShellFolder>>();
            }

            return Option.Some<ComObject<IShellFolder>>(new ComObject<IShellFolder>(bindShellFolder));
        }

        public static Option<ComObject<IEnumIDList>> GetEnumerator(this ComObject<IShellFolder> shellFolder, ShContentFolderFlags filter)
        {
            Guard.ArgumentIsNotNull(shellFolder);
            ThreadApartmentGuard.EnsureCurrentThreadIsSta();

            // The filter flags choose which kinds of items the enumerator yields.
            var hr = shellFolder.Value.EnumObjects(IntPtr.Zero, filter, out var enumIDList);

            if(!HResult.IsSucceeded(hr))
            {
                Tracer.TraceWarning($"IShellFolder.EnumObjects() returns error code {hr:x8}");
                return Option.None<ComObject<IEnumIDList>>();
            }

            if(enumIDList == null)
            {
                Tracer.TraceWarning("IShellFolder.EnumObjects() returns null");
                return Option.None<ComObject<IEnumIDList>>();
            }

            return Option.Some<ComObject<IEnumIDList>>(new ComObject<IEnumIDList>(enumIDList));
        }

        /// <summary>
        /// Shared by all three methods for warnings about failed or empty native results.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("PathBrowserDialog");
    }
}
