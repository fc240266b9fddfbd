// The fields that the Equals of KnownPrefixes, DumpLocationSettings and ErrorReportingServiceSettings compare
// and their files do not hold, laid out after the fields the files read, in the order the code names them
// (texts 32 bytes, lists 16, flags one byte, counts and sizes 4 and 8 bytes). The layouts are inferred.
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting
{
    public partial class KnownPrefixes
    {
        public unsafe string KnownDumpPrefix
        {
            get { string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 32))); GC.KeepAlive(this); return result; }
        }

        public unsafe IList<string> WerDumpPrefixes
        {
            get { var result = new StringVectorWrapperAlt(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 64)); GC.KeepAlive(this); return result; }
        }
    }

    public partial class DumpLocationSettings
    {
        public unsafe string SystemMiniDumpFolder
        {
            get { string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 32))); GC.KeepAlive(this); return result; }
        }

        public unsafe string SystemDumpFileName
        {
            get { string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 64))); GC.KeepAlive(this); return result; }
        }
    }

    public partial class ErrorReportingServiceSettings
    {
        public unsafe bool SearchBsodDumps
        {
            get { var result = *((byte*)GetNativeValue() + 16) != 0; GC.KeepAlive(this); return result; }
        }

        public unsafe bool RequestSecureDesktop
        {
            get { var result = *((byte*)GetNativeValue() + 17) != 0; GC.KeepAlive(this); return result; }
        }

        public unsafe KnownPrefixes KnownPrefixes
        {
            get { var result = new KnownPrefixes(m_holder, (byte*)GetNativeValue() + 24); GC.KeepAlive(this); return result; }
        }

        public unsafe DumpLocationSettings DumpLocationSettings
        {
            get { var result = new DumpLocationSettings(m_holder, (byte*)GetNativeValue() + 104); GC.KeepAlive(this); return result; }
        }

        public unsafe uint DumpFileLifeTimeDays
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 200); GC.KeepAlive(this); return result; }
        }

        public unsafe ulong TraceFileChunkingSizeLimit
        {
            get { var result = *(ulong*)((byte*)GetNativeValue() + 208); GC.KeepAlive(this); return result; }
        }

        public unsafe ulong TraceFileChunkSize
        {
            get { var result = *(ulong*)((byte*)GetNativeValue() + 216); GC.KeepAlive(this); return result; }
        }

        public unsafe ulong BetaFeedbackTotalTraceFilesSizeLimit
        {
            get { var result = *(ulong*)((byte*)GetNativeValue() + 224); GC.KeepAlive(this); return result; }
        }
    }
}
