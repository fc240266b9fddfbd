/*
 * Extension methods on a shell folder COM object that compare two absolute item lists, bind an
 * item list to a child IShellFolder and open an enumerator over a folder's items. Every method
 * asserts the STA first. Each failed or null COM result becomes a trace warning and an empty
 * Option rather than an exception.
 */
namespace NorveVia.Pure.RestoreTool.PathBrowsing.Native
{
    using System;

    using Common.Log;

    using NorveVia.UI.Core;
    using NorveVia.UI.Core.Exceptions.Diagnostics;
    using NorveVia.UI.Framework;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
    using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;

    internal static class ShellFolderExtensions
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.PathBrowserDialog);

        public static bool AreEqualAbsolutePidls(this ComObject<IShellFolder> desktopShellFolder, ComPtr pidl1, ComPtr pidl2)
        {
            Guard.ArgumentIsNotNull(desktopShellFolder, nameof(desktopShellFolder));
            Guard.ArgumentIsNotNull(pidl1, nameof(pidl1));
            Guard.ArgumentIsNotNull(pidl2, nameof(pidl2));

            ThreadApartmentGuard.EnsureCurrentThreadIsSta();

            // CompareIDs puts its answer in the low 16 bits of the HRESULT as a signed short: zero
            // for equal, negative or positive for ordering. Masking with 0xFFFF and testing for
            // zero therefore means both lists name the same item; lParam 0 compares by the first
            // column.
            return (desktopShellFolder.Value.CompareIDs(0, pidl1.ToIntPtr(), pidl2.ToIntPtr()) & 0xFFFF) == 0;
        }

        public static Option<ComObject<IShellFolder>> GetShellFolderFromPidl(this ComObject<IShellFolder> parentShellFolder, ComPtr pidl)
        {
            Guard.ArgumentIsNotNull(parentShellFolder, nameof(parentShellFolder));
            Guard.ArgumentIsNotNull(pidl, nameof(pidl));

            ThreadApartmentGuard.EnsureCurrentThreadIsSta();

            IShellFolder shellFolder = null;
            // Passed by ref as the requested interface id; BindToObject writes the bound object
            // into shellFolder, with no bind context supplied.
            Guid shellFolderGuid = new Guid("000214E6-0000-0000-C000-000000000046");
            int result = parentShellFolder.Value.BindToObject(pidl.ToIntPtr(), IntPtr.Zero, ref shellFolderGuid, ref shellFolder);
            if (result.IsSucceeded() == false)
            {
                Tracer.TraceWarning($"IShellFolder.BindToObject() returns error code {result:x8}");
                return Option.None<ComObject<IShellFolder>>();
            }

            if (shellFolder == null)
            {
                Tracer.TraceWarning("IShellFolder.BindToObject() returns null");
                return Option.None<ComObject<IShellFolder>>();
            }

            return Option.Some(new ComObject<IShellFolder>(shellFolder));
        }

        public static Option<ComObject<IEnumIDList>> GetEnumerator(this ComObject<IShellFolder> shellFolder, ShContentFolderFlags filter)
        {
            Guard.ArgumentIsNotNull(shellFolder, nameof(shellFolder));

            ThreadApartmentGuard.EnsureCurrentThreadIsSta();

            // A zero window handle gives any UI the folder may show no owner window, and filter
            // chooses which kinds of items are listed.
            int result = shellFolder.Value.EnumObjects(IntPtr.Zero, filter, out IEnumIDList enumerator);
            if (result.IsSucceeded() == false)
            {
                Tracer.TraceWarning($"IShellFolder.EnumObjects() returns error code {result:x8}");
                return Option.None<ComObject<IEnumIDList>>();
            }

            // A success code can still arrive with no enumerator, for instance when the folder has
            // nothing to list, so null is checked separately.
            if (enumerator == null)
            {
                Tracer.TraceWarning("IShellFolder.EnumObjects() returns null");
                return Option.None<ComObject<IEnumIDList>>();
            }

            return Option.Some(new ComObject<IEnumIDList>(enumerator));
        }
    }
}
