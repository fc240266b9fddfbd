/*
 * Sends a batch of files to the Recycle Bin through the shell's SHFileOperation and returns those
 * no longer found at their paths. The paths go to the shell as one double-null-terminated string
 * in unmanaged memory, which is freed even if the call throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Structs;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace
{
    public sealed class RecycleBinRemover : BaseViewModel, IRecycleBinRemover
    {
        public RecycleBinRemover()
            : base("PerformanceTools")
        {
        }

        /// <summary>
        /// The returned sequence is lazy, so File.Exists runs only when the caller enumerates it.
        /// Files the shell did not remove stay out of the result.
        /// </summary>
        public IEnumerable<FileViewModel> MoveFilesToRecycleBin(IntPtr hWndOwner, FileViewModel[] files)
        {
            Guard.ArgumentIsNotNull(files);
            // Empty input never reaches the shell.
            if (files.Length == 0)
                return new List<FileViewModel>();
            var sb = new StringBuilder();
            foreach (var fileVm in files)
            {
                sb.Append(fileVm.FullPath);
                sb.Append('\0'); // list item separator                 
            }
            // The final extra terminator ends the list, so two paths become "a\0b\0\0".
            sb.Append('\0');

            var pFrom = Marshal.StringToHGlobalUni(sb.ToString());
            try
            {
                // With FOF_ALLOWUNDO, FO_DELETE moves files to the Recycle Bin instead of erasing
                // them.
                var opInfo = new ShFileOpStruct()
                {
                    hwnd = hWndOwner,
                    wFunc = ShFileOperationType.FO_DELETE,
                    pFrom = pFrom,
                    fFlags = ShFileOperationFlags.FOF_ALLOWUNDO
                };

                var result = Shell32Dll.SHFileOperation(ref opInfo);
                // The result code is only traced, and success is judged by file existence
                // afterwards.
                Tracer.TraceDebug($"SHFileOperation result=0x{result:X}");
            }
            finally
            {
                if (pFrom != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pFrom);
                }
            }
            return files.Where(fwm => !File.Exists(fwm.FullPath));
        }
    }
}
