/*
 * Declares the value types shared with native code for the product UI layer: two opaque callback
 * stubs and the Area, AreaId and SecurityId enums. Each Area value holds an AreaId number in its
 * low bits, and bit 30 or bit 31 may be set on top. One AreaId can therefore appear in Area as two
 * members that differ only in bit 30.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
{
    /// <summary>
    /// Size = 24 makes the struct 24 bytes although its only field is an 8-byte Int64, and Pack = 0
    /// selects default packing. Because the field is private and nothing else is declared, managed
    /// code cannot read or set the contents.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 0, Size = 24)]
    [NativeCppClass]
    internal struct ApplicationSecurityRatingCallbackStub
    {
        private Int64 reserved;
    }

    /// <summary>
    /// Same 24-byte opaque layout as ApplicationSecurityRatingCallbackStub; changing Size changes
    /// the size marshalled to native code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 0, Size = 24)]
    [NativeCppClass]
    internal struct ModuleKsnInfoCallbackStub
    {
        private Int64 reserved;
    }

    /// <summary>
    /// Each member is an AreaId OR-ed with nothing, with 0x40000000 (bit 30) or with 0x80000000
    /// (bit 31). For example, TempFolderAdministrator = 0x40000000 | 7 = 0x40000007 and
    /// WindowsLogFiles = 0x80000000 | 3 = 0x80000003. Masking with 0x3FFFFFFF recovers the AreaId,
    /// 7 and 3.
    /// </summary>
    public enum Area : uint
    {
        MUICache = (uint)AreaId.MUICache,
        /// <summary>
        /// The plain and Administrator members share one AreaId and differ only in bit 30: MUICache
        /// is 2 and MUICacheAdministrator is 0x40000002.
        /// </summary>
        MUICacheAdministrator = 0x40000000 | (uint)AreaId.MUICache,
        TempFolder = (uint)AreaId.TempFolder,
        TempFolderAdministrator = 0x40000000 | (uint)AreaId.TempFolder,
        AdobeFlashPlayerTempFiles = (uint)AreaId.AdobeFlashPlayerTempFiles,
        AdobeFlashPlayerTempFilesAdministrator = 0x40000000 | (uint)AreaId.AdobeFlashPlayerTempFiles,
        TerminalClientCache = (uint)AreaId.TerminalClientCache,
        TerminalClientCacheAdministrator = 0x40000000 | (uint)AreaId.TerminalClientCache,
        QuickTimeCache = (uint)AreaId.QuickTimeCache,
        QuickTimeCacheAdministrator = 0x40000000 | (uint)AreaId.QuickTimeCache,
        JavaCache = (uint)AreaId.JavaCache,
        JavaCacheAdministrator = 0x40000000 | (uint)AreaId.JavaCache,
        RecycleBin = (uint)AreaId.RecycleBin,
        RecycleBinAdministrator = 0x40000000 | (uint)AreaId.RecycleBin,
        InternetExplorerCache = (uint)AreaId.InternetExplorerCache,
        InternetExplorerCacheAdministrator = 0x40000000 | (uint)AreaId.InternetExplorerCache,
        GoogleCrashReportsFolder = (uint)AreaId.GoogleCrashReportsFolder,
        GoogleCrashReportsFolderAdministrator = 0x40000000 | (uint)AreaId.GoogleCrashReportsFolder,
        SafariLastSessionData = (uint)AreaId.SafariLastSessionData,
        SafariLastSessionDataAdministrator = 0x40000000 | (uint)AreaId.SafariLastSessionData,
        FirefoxCrashReportsFolder = (uint)AreaId.FirefoxCrashReportsFolder,
        FirefoxCrashReportsFolderAdministrator = 0x40000000 | (uint)AreaId.FirefoxCrashReportsFolder,
        FirefoxMiniDumps = (uint)AreaId.FirefoxMiniDumps,
        FirefoxMiniDumpsAdministrator = 0x40000000 | (uint)AreaId.FirefoxMiniDumps,
        WindowsSearchIndex = (uint)AreaId.WindowsSearchIndex,
        WindowsSearchIndexAdministrator = 0x40000000 | (uint)AreaId.WindowsSearchIndex,
        WindowsThumbnailCache = (uint)AreaId.WindowsThumbnailCache,
        WindowsThumbnailCacheAdministrator = 0x40000000 | (uint)AreaId.WindowsThumbnailCache,
        /// <summary>
        /// From here to the end, members exist only with bit 31 set and no member equals the bare
        /// AreaId. Casting AreaId.WindowsLogFiles (3) to Area therefore gives a number that no
        /// member names.
        /// </summary>
        WindowsLogFiles = 0x80000000 | (uint)AreaId.WindowsLogFiles,
        MemoryDumps = 0x80000000 | (uint)AreaId.MemoryDumps,
        SystemUpdateLogFiles = 0x80000000 | (uint)AreaId.SystemUpdateLogFiles,
        WindowsUpdateLogFiles = 0x80000000 | (uint)AreaId.WindowsUpdateLogFiles,
        TempSystemFolder = 0x80000000 | (uint)AreaId.TempSystemFolder,
        ConfigMsiFolder = 0x80000000 | (uint)AreaId.ConfigMsiFolder,
        TaskSchedulerLogFiles = 0x80000000 | (uint)AreaId.TaskSchedulerLogFiles,
        SAMLogFiles = 0x80000000 | (uint)AreaId.SAMLogFiles,
        WindowsInstallationLogFiles = 0x80000000 | (uint)AreaId.WindowsInstallationLogFiles,
        WindowsInstaller = 0x80000000 | (uint)AreaId.WindowsInstaller,
        WindowsOld = 0x80000000 | (uint)AreaId.WindowsOld,
        DaldarioLogFiles = 0x80000000 | (uint)AreaId.DaldarioLogFiles,
        DaldarioSafeKidsLogFils = 0x80000000 | (uint)AreaId.DaldarioSafeKidsLogFils,
        DaldarioPasswordManagerLogFiles = 0x80000000 | (uint)AreaId.DaldarioPasswordManagerLogFiles,
        DaldarioSecurityDataEscortLogFiles = 0x80000000 | (uint)AreaId.DaldarioSecurityDataEscortLogFiles
    }

    /// <summary>
    /// The values are plain identifiers with gaps. The largest, 8004, fits in 13 bits, so the bit
    /// 30 and bit 31 added in Area never overlap an AreaId bit.
    /// </summary>
    public enum AreaId : uint
    {
        MUICache                            = 2,
        WindowsLogFiles                     = 3,
        MemoryDumps                         = 4,
        TempFolder                          = 7,
        AdobeFlashPlayerTempFiles           = 8,
        TerminalClientCache                 = 9,
        QuickTimeCache                      = 10,
        JavaCache                           = 14,
        RecycleBin                          = 15,
        SystemUpdateLogFiles                = 16,
        WindowsUpdateLogFiles               = 17,
        InternetExplorerCache               = 24,
        TempSystemFolder                    = 28,
        ConfigMsiFolder                     = 30,
        TaskSchedulerLogFiles               = 31,
        SAMLogFiles                         = 32,
        WindowsInstallationLogFiles         = 34,
        /// <summary>
        /// Within Area, 1001, 3001, 4002, 4003, 7003 and 7004 get plain and bit-30 forms, while
        /// 7001, 7002 and 8001 to 8004 get only the bit-31 form.
        /// </summary>
        GoogleCrashReportsFolder            = 1001,
        SafariLastSessionData               = 3001,
        FirefoxCrashReportsFolder           = 4002,
        FirefoxMiniDumps                    = 4003,
        WindowsOld                          = 7001,
        WindowsInstaller                    = 7002,
        WindowsSearchIndex                  = 7003,
        WindowsThumbnailCache               = 7004,
        DaldarioLogFiles                   = 8001,
        DaldarioSafeKidsLogFils            = 8002,
        DaldarioPasswordManagerLogFiles    = 8003,
        DaldarioSecurityDataEscortLogFiles = 8004,
    }

    /// <summary>
    /// Members are numbered 0, 1 and 2 by declaration order, so reordering them changes their
    /// numeric values.
    /// </summary>
    public enum SecurityId : uint
    {
        User = 0,
        Administrator,
        System
    }
}
