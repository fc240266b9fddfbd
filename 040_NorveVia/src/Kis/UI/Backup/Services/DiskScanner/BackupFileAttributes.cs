/*
 * Flags for a file's hidden and system attributes. HiddenAndSystem equals Hidden | System (1 | 2 =
 * 3).
 */
using System;

namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{
    [Flags]
    public enum BackupFileAttributes
    {
        Normal = 0,
        Hidden = 1,
        System = 2,
        HiddenAndSystem = 3
    }
}
