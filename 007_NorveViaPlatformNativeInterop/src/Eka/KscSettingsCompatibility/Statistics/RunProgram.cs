/*
 * Extends Common with the results of running a program: exit code, standard output and error text,
 * truncation flags and binary output. Equals first lets Common compare its members, then compares
 * this type's own. The pointer accessor returns the same native address as Common's, typed as
 * RunProgram's layout.
 */
using AOT;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Aspects;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Safe.Interop;
using NorveVia.UI.Framework.ValueMarshallers;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using static NorveVia.Platform.NativeInterop.Details.ValueMarshaller;
using int8 = System.SByte;
using int16 = System.Int16;
using int32 = System.Int32;
using int64 = System.Int64;
using uint8 = System.Byte;
using uint16 = System.UInt16;
using uint32 = System.UInt32;
using uint64 = System.UInt64;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics
{
    [NativeStructInfo(Id = 379923617)]
    public partial class RunProgram : Common, IUnknownStruct
    {
        /// <summary>
        /// This declaration hides Common's method of the same name rather than overriding it. A
        /// call through a Common-typed reference reaches Common's version and gets a Common
        /// pointer.
        /// </summary>
        internal unsafe ksc_settings_compatibility.Statistics.RunProgram* ToNativeCommonPointer()
        {
            return ((ksc_settings_compatibility.Statistics.RunProgram*)(GetNativeValue()));
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A Common that is not a RunProgram fails this cast and is unequal.
            RunProgram cast_obj = (obj as RunProgram);
            if (cast_obj == null)
            {
                return false;
            }
            // base.Equals compares the Common members first. Both the text and the binary forms of
            // standard output and error are then compared, along with the truncation flags.
            bool _result = (base.Equals(cast_obj) && ExitCode == cast_obj.ExitCode && StandardOut == cast_obj.StandardOut && StandardError == cast_obj.StandardError && StdoutTruncated == cast_obj.StdoutTruncated && StderrTruncated == cast_obj.StderrTruncated && StandardOutBin == cast_obj.StandardOutBin && StandardErrorBin == cast_obj.StandardErrorBin);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
