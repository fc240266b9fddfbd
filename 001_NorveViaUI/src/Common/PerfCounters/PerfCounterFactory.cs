using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace NorveVia.UI.Common.PerfCounters;

/// <summary>
/// Opens performance counters by their English names on a system of any language: the names are
/// found in the English (009) counter table of the registry, and the counter is opened under the
/// name that the same index has in the current language. A damaged counter registry makes the
/// framework throw from here; the exception signature lists name this method for that reason.
/// </summary>
public static class PerfCounterFactory
{
    private const string EnglishCounterTableKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Perflib\009";

    /// <summary>
    /// The counter, read only, or false when the category or the counter is not on this system.
    /// </summary>
    public static bool TryCreateFromEnglish(string categoryName, string counterName, string instanceName, out PerformanceCounter counter)
    {
        counter = null;
        if (!TryGetLocalizedName(categoryName, out var category) || !TryGetLocalizedName(counterName, out var name))
        {
            return false;
        }

        if (!PerformanceCounterCategory.Exists(category) || !PerformanceCounterCategory.CounterExists(name, category))
        {
            return false;
        }

        counter = new PerformanceCounter(category, name, instanceName ?? string.Empty, true);
        return true;
    }

    private static bool TryGetLocalizedName(string englishName, out string localizedName)
    {
        localizedName = null;
        using var key = Registry.LocalMachine.OpenSubKey(EnglishCounterTableKey);
        // The table is a list of index and name pairs.
        if (key?.GetValue("Counter") is not string[] table)
        {
            return false;
        }

        for (var i = 0; i + 1 < table.Length; i += 2)
        {
            if (string.Equals(table[i + 1], englishName, StringComparison.OrdinalIgnoreCase) && uint.TryParse(table[i], out var index))
            {
                var size = 0u;
                PdhLookupPerfNameByIndex(null, index, null, ref size);
                var buffer = new StringBuilder((int)size);
                if (size == 0 || PdhLookupPerfNameByIndex(null, index, buffer, ref size) != 0)
                {
                    return false;
                }

                localizedName = buffer.ToString();
                return true;
            }
        }

        return false;
    }

    [DllImport("pdh.dll", CharSet = CharSet.Unicode)]
    private static extern uint PdhLookupPerfNameByIndex(string machineName, uint nameIndex, StringBuilder nameBuffer, ref uint nameBufferSize);
}
