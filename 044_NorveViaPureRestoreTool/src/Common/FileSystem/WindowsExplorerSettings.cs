/*
 * Tells whether Explorer is set to show hidden files by reading the current user's Advanced
 * Explorer registry key. It returns false when the key or value is missing, when the value is
 * unexpected, or when reading fails.
 */
using System;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;
using Microsoft.Win32;

namespace NorveVia.Pure.RestoreTool.Common.FileSystem
{
    public static class WindowsExplorerSettings
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.PersistentStorage);

        private const string ExplorerKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";

        /// <summary>
        /// Not cached, so each access reads the registry again.
        /// </summary>
        public static bool AreHiddenFilesVisible => ReadShowHiddenFilesSetting();

        private static bool ReadShowHiddenFilesSetting()
        {
            try
            {
                using (var key = Registry.CurrentUser.OpenSubKey(ExplorerKeyPath))
                {
                    if (key != null)
                    {
                        object hidden = key.GetValue("Hidden");
                        if (hidden == null)
                        {
                            return false;
                        }

                        // Compares the value's string form, so both DWORD 1 and string "1" count
                        // as visible. Any other value, such as 2, is traced with its type and
                        // gives false.
                        if (hidden.ToString().Equals("1"))
                        {
                            return true;
                        }

                        Tracer.TraceWarning($"ReadShowHiddenFilesSetting: value is {hidden}({hidden.GetType()})");
                    }
                }
            }
            catch (Exception ex)
            {
                // If the exception handler returns, the method falls through to false.
                ex.ProcessExceptionInService();
            }

            return false;
        }
    }
}
