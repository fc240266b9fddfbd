/*
 * Copies files through the Windows shell's SHFileOperation, so the user sees the standard progress
 * and conflict dialogs. Source and destination paths are packed into double-NUL-terminated native
 * strings, which are freed once the call returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Structs;

namespace NorveVia.UI.Common.Services.Files;

public record FilesCopyMapping(string From, string To)
{
}

public sealed class FilesCopyingService : IFilesCopyingService
{
    /// <summary>
    /// Returns the SHFileOperation result code unchanged. With FOF_MULTIDESTFILES, the To list
    /// gives one destination per source in the same order, so mappings[i].From is copied to
    /// mappings[i].To.
    /// </summary>
    public int VisualMultiCopy(FilesCopyMapping[] mappings)
    {
        IEnumerable<string> from = mappings.Select(s => s.From);
        IEnumerable<string> to = mappings.Select(s => s.To);

        var operation = new ShFileOpStruct();
        using (Process currentProcess = Process.GetCurrentProcess())
        {
            // The process's main window becomes the owner of the shell dialogs. If the process has
            // no main window, the handle is zero.
            operation.hwnd = currentProcess.MainWindowHandle;
            operation.wFunc = ShFileOperationType.Copy;
            string pathsFrom = StringsToMultiString(from);
            string pathsTo = StringsToMultiString(to);

            try
            {
                operation.pFrom = Marshal.StringToHGlobalUni(pathsFrom);
                operation.pTo = Marshal.StringToHGlobalUni(pathsTo);
                operation.fFlags = ShFileOperationFlags.FOF_MULTIDESTFILES | ShFileOperationFlags.FOF_NOCONFIRMMKDIR |
                                   ShFileOperationFlags.FOF_NO_CONNECTED_ELEMENTS;
                operation.fAnyOperationsAborted = 0;
                operation.hNameMappings = IntPtr.Zero;

                return Shell32Dll.SHFileOperation(ref operation);
            }
            finally
            {
                // Both buffers are freed even when the call throws. A buffer that was never
                // allocated is still IntPtr.Zero, and freeing that does nothing.
                Marshal.FreeHGlobal(operation.pFrom);
                Marshal.FreeHGlobal(operation.pTo);
            }
        }
    }

    private static String StringsToMultiString(IEnumerable<string> paths)
    {
        if (paths == null)
        {
            return String.Empty;
        }
        // For example, ["a", "b"] becomes "a\0b\0\0", and an empty sequence becomes "\0\0".
        String multiString = string.Join("\0", paths) + '\0' + '\0'; // + «пустая строка» в конце, т.е. ещё NUL
        return multiString;
    }
}
