/*
 * Wraps the native ErrorReportingSettings struct and compares settings by their report files, the
 * system-info flag, the report type and the problem description. The ReportFiles getter builds a
 * ReportFileList over a field reference that shares this wrapper's holder. Equals walks that list
 * with SequenceEqual, one ReportFile at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
// ReSharper disable InconsistentNaming
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting {
    [NativeStructInfo(Id = 0xC60F6A83)]
    public partial class ErrorReportingSettings : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct {
        /// <summary>
        /// Internal constructors use this type's fixed id; protected ones forward a subclass id,
        /// each either from a holder or from an owner plus an existing pointer.
        /// </summary>
        internal ErrorReportingSettings(IStructHolder holder) : base(holder, 0xC60F6A83) {}
        internal unsafe ErrorReportingSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0xC60F6A83) {}
        protected unsafe ErrorReportingSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected ErrorReportingSettings(IStructHolder holder, uint id) : base(holder, id) {}
        
        internal unsafe global::product_platform.error_reporting.ErrorReportingSettings* AsNativePointer() {
            return ((global::product_platform.error_reporting.ErrorReportingSettings*)GetNativeValue());
        }
        public unsafe IList<global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ReportFile> ReportFiles {
            get {
                // Each get builds a new ReportFileList around a StructHolderFieldReference made
                // from m_holder and this native address.
                var dataPointer = GetNativeValue();
                var result = new global::NorveVia.Platform.NativeInterop.Details.ReportFileList(new StructHolderFieldReference(m_holder, dataPointer));
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingSettings;
            if ((other == null)) {
                return false;
            }
            // The files are compared element by element in order with the default equality
            // comparer; lists of different length, or the same files in another order, give false.
            var mem0 = ReportFiles.SequenceEqual(other.ReportFiles);
            var mem1 = mem0 && (ShouldSendSystemInfo == other.ShouldSendSystemInfo);
            var mem2 = mem1 && (ErrorReportType == other.ErrorReportType);
            var mem3 = mem2 && (ProblemDescription == other.ProblemDescription);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return mem3;
        }
    }
}
