/*
 * Bit flags naming kinds of error-report files, combinable with |. All contains each of the twelve
 * named bits, so (All & x) == x for any mix of them.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Bl.ErrorReporting
{
    [Flags]
    public enum ReportFileType : uint
    {	
        Dump            = 0x1,
        Bsod            = 0x2,
        Trace           = 0x4,
        DumpZip         = 0x8,
        DumpWriterLog   = 0x10,
        TfuInstall      = 0x20,
        TfuCleanup      = 0x40,
        EtlTrace        = 0x80,
        UserAttachment  = 0x100,
        Image           = 0x200,
        Video           = 0x400,
        Archive         = 0x800,
        All             = 0x2FFF
    }
}
