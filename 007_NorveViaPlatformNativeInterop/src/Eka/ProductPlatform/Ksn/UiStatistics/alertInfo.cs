/*
 * Wraps the native AlertInfo struct used for UI statistics. Its Name is decoded from a native text
 * buffer into a managed string on each read. Equality compares the name, the task type, whether a
 * danger was detected, and the resulting action.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
// ReSharper disable InconsistentNaming
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics {
    [NativeStructInfo(Id = 0xAD6B55C7)]
    public partial class AlertInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct {
        /// <summary>
        /// Internal constructors use this type's fixed id; protected ones forward an id for derived
        /// types.
        /// </summary>
        internal AlertInfo(IStructHolder holder) : base(holder, 0xAD6B55C7) {}
        internal unsafe AlertInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0xAD6B55C7) {}
        protected unsafe AlertInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected AlertInfo(IStructHolder holder, uint id) : base(holder, id) {}
        
        internal unsafe global::product_platform.ksn.ui_statistics.AlertInfo* AsNativePointer() {
            return ((global::product_platform.ksn.ui_statistics.AlertInfo*)GetNativeValue());
        }
        public unsafe string Name {
            get {
                // ReadNativeText reads the text buffer at the address from GetNativeValue, and a
                // new string is built from the result on every get; there is no setter.
                var result = new string(global::Module1.ReadNativeText(((global::NativeLayouts.types.NativeTextBuffer*)(GetNativeValue()))));
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            var other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics.AlertInfo;
            if ((other == null)) {
                return false;
            }
            // Strings compared with == are compared by content, so two separately built copies of
            // the same name are equal.
            var mem0 = (Name == other.Name);
            var mem1 = mem0 && (TaskType == other.TaskType);
            var mem2 = mem1 && (DetectDanger == other.DetectDanger);
            var mem3 = mem2 && (ResultAction == other.ResultAction);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return mem3;
        }
    }
}
