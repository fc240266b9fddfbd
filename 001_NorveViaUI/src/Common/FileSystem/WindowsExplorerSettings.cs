/*
 * Reports whether Explorer shows hidden files by reading the current user's Explorer Advanced
 * registry key each time the property is read, without caching.
 */
using System;
using Microsoft.Win32;

using NorveVia.UI.Core;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Log;

namespace NorveVia.UI.Common.FileSystem;

public static class WindowsExplorerSettings
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.PersistentStorage);

    private const string ExplorerKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";

    /// <summary>
    /// Отображается ли в проводнике файлы и папки со скрытым атрибутом.
    /// </summary>
    public static bool AreHiddenFilesVisible => ReadShowHiddenFilesSetting();

    /// <summary>
    /// Returns true only when the text of the Hidden value is exactly "1". A missing key, a missing
    /// value or any other value gives false, and so does an exception if the policy call returns.
    /// </summary>
    private static bool ReadShowHiddenFilesSetting()
    {
        try
        {
            // The using block disposes the key handle on every return path, including the early
            // returns.
            using (var key = Registry.CurrentUser.OpenSubKey(ExplorerKeyPath))
            {
                if (key is null)
                {
                    return false;
                }

                var value = key.GetValue("Hidden");

                if (value is null)
                {
                    return false;
                }

                if (value.ToString().Equals("1"))
                {
                    return true;
                }

                // A value other than "1" is logged together with its runtime type; for example, a
                // DWORD 2 logs as 2(System.Int32).
                Tracer.TraceWarning($"{nameof(ReadShowHiddenFilesSetting)}: value is {value}({value.GetType()})");
            }
        }
        catch (Exception e)
        {
            // The exception goes to ExceptionPolicy instead of propagating here; if that call
            // returns, the method falls through to false.
            ExceptionPolicy.ProcessExceptionInService(e);
        }

        return false;
    }
}
