/*
 * Wraps the native threat-processing context as an EkaStruct whose equality is decided by
 * ProcessingMode and CancelActiveDisinfection, with both objects kept alive until those reads
 * finish.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 3019376043)]
    public partial class ThreatProcessingContext : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// This id must match the NativeStructInfo Id on the class.
        /// </summary>
        internal ThreatProcessingContext(IStructHolder holder) : base(holder, 3019376043) { }
        internal unsafe ThreatProcessingContext(IStructHolder owner, void* pointer) : base(owner, pointer, 3019376043) { }
        protected unsafe ThreatProcessingContext(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected ThreatProcessingContext(IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe bl.ThreatProcessingContext* ToNativePointer()
        {
            return (bl.ThreatProcessingContext*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var casted = obj as ThreatProcessingContext;
            if (casted == null) return false;
            // Two contexts at different native addresses compare equal when both fields match; the
            // addresses themselves are not compared.
            var __retVal = ProcessingMode == casted.ProcessingMode && CancelActiveDisinfection == casted.CancelActiveDisinfection;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retVal;
        }
    }
}
