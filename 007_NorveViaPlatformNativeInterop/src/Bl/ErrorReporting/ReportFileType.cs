using System;

namespace NorveVia.Platform.NativeInterop.Bl.ErrorReporting
{
    /// <summary>
    /// Тип файла в отчете.
    /// </summary>
    [Flags]
    public enum ReportFileType : uint
    {
        /// <summary>
        /// Bits are not in declaration order: LiveBsod takes bit 12 while bit 11 is Archive; pick a
        /// free bit when adding.
        /// </summary>
        Dump         = (1 << 0), // user dump
        Bsod         = (1 << 1), // bsod
        LiveBsod     = (1 << 12), // live bsod
        Trace        = (1 << 2), // trace
        DumpZip      = (1 << 3), // zip file contained dump
        DumpWriterLog= (1 << 4), // log from kldumpwr
        TfuInstall   = (1 << 5), // files of tfu installation
        TfuCleanup   = (1 << 6), // files of tfu cleanup
        EtlTrace     = (1 << 7), // etl-trace aka Event Tracing for Windows
        UserAttachment=(1 << 8), // not preprocessed file
        Image        = (1 << 9), // screenshot image activated from tray
        Video        = (1 << 10), // video activated from tray
        Archive      = (1 << 11), // archive file attached from tray
        /// <summary>
        /// 0x3FFF sets bits 0 to 13, covering every defined flag (up to 1 &lt;&lt; 12) plus bit 13,
        /// which no member uses.
        /// </summary>
        All          = 0x3FFF,
    }
}
