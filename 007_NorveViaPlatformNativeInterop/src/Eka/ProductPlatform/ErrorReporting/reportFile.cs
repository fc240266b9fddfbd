/*
 * Wraps one native ReportFile entry, the element type of ErrorReportingSettings.ReportFiles. Its
 * Type is read and written as a raw 32-bit value in native memory. Equals compares type, path,
 * size, packed size and modified time, so two entries match only when all five agree.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
// ReSharper disable InconsistentNaming
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting {
    [NativeStructInfo(Id = 0x48BCE1E4)]
    public partial class ReportFile : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct {
        /// <summary>
        /// Internal constructors use this type's fixed id; protected ones take an id from a derived
        /// type.
        /// </summary>
        internal ReportFile(IStructHolder holder) : base(holder, 0x48BCE1E4) {}
        internal unsafe ReportFile(IStructHolder owner, void* pointer) : base(owner, pointer, 0x48BCE1E4) {}
        protected unsafe ReportFile(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected ReportFile(IStructHolder holder, uint id) : base(holder, id) {}
        
        internal unsafe global::product_platform.error_reporting.ReportFile* AsNativePointer() {
            return ((global::product_platform.error_reporting.ReportFile*)GetNativeValue());
        }
        public unsafe uint Type {
            get {
                // The native field is a signed int that is reinterpreted as uint, so a stored -1
                // reads as 4294967295.
                var result = ((uint)(*((int*)(GetNativeValue()))));
                GC.KeepAlive(this);
                return result;
            }
            set{
                (*((int*)(GetNativeValue()))) = ((int)(value));
                GC.KeepAlive(this);
            }
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ReportFile;
            if ((other == null)) {
                return false;
            }
            // The fields are compared in this order and && stops at the first difference, so Path
            // and the later getters run only when Type matches.
            var mem0 = (Type == other.Type);
            var mem1 = mem0 && (Path == other.Path);
            var mem2 = mem1 && (Size == other.Size);
            var mem3 = mem2 && (PackSize == other.PackSize);
            var mem4 = mem3 && (ModifiedTime == other.ModifiedTime);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return mem4;
        }
    }
}
